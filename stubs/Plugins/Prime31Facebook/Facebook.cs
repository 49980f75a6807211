// Stand-in for Prime31 Facebook (Graph API): no session, so every request calls back with an error.
using System;

namespace Prime31
{
	public class Facebook
	{
		private const string NoSessionError = "No active Facebook session";

		public static readonly Facebook instance = new Facebook();

		public void checkSessionValidityOnServer(Action<bool> completionHandler)
		{
			completionHandler(false);
		}

		public void graphRequest(string path, Action<string, object> completionHandler)
		{
			completionHandler(NoSessionError, null);
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			completionHandler(NoSessionError, null);
		}

		public void graphRequestBatch(FacebookBatchRequest[] requests, Action<string, object> completionHandler)
		{
			completionHandler(NoSessionError, null);
		}
	}
}
