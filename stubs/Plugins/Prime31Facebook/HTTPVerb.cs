// Stand-in for Prime31 Facebook (Graph API): the HTTP method of a Graph request.
namespace Prime31
{
	public enum HTTPVerb
	{
		DELETE
	}
}
