// Stand-in for Prime31 Facebook (Graph API): one request of a Graph batch.
namespace Prime31
{
	public class FacebookBatchRequest
	{
		public string relativeUrl;
		public string method;

		public FacebookBatchRequest(string relativeUrl, string method)
		{
			this.relativeUrl = relativeUrl;
			this.method = method;
		}
	}
}
