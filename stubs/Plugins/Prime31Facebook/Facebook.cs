// Stand-in for Prime31 Facebook (Graph API): answers from the logged user, their friends and the requests sent to
// them (LocalFacebookService); with no session every request calls back with an error.
using System;

namespace Prime31
{
	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		public void checkSessionValidityOnServer(Action<bool> completionHandler)
		{
			completionHandler(LocalFacebookService.IsSessionValid());
		}

		/// <summary>A GET; the result is the answer's JSON text.</summary>
		public void graphRequest(string path, Action<string, object> completionHandler)
		{
			string result = LocalFacebookService.Get(path, out string error);
			completionHandler(error, result);
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			LocalFacebookService.Delete(path, out string error);
			completionHandler(error, error == null ? "{\"success\":true}" : null);
		}

		/// <summary>Runs the batch's DELETEs; the batch fails only without a session, as one request's failure stays in its own result.</summary>
		public void graphRequestBatch(FacebookBatchRequest[] requests, Action<string, object> completionHandler)
		{
			string error = LocalFacebookService.IsSessionValid() ? null : LocalFacebookService.NoSessionError;
			if (error == null)
				foreach (FacebookBatchRequest request in requests)
					LocalFacebookService.Delete(request.relativeUrl, out string ignored);
			completionHandler(error, null);
		}
	}
}
