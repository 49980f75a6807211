// Stand-in for Prime31 Facebook (Graph API): answers from the logged user, their friends and the requests sent to
// them (LocalFacebookService); with no session every request calls back with an error. As the SDK answers from the
// network, each answer comes on a later frame, not within the call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		/// <summary>Answers not yet delivered; a new run of the engine drops them.</summary>
		private static readonly List<Action> pendingAnswers = new List<Action>();

		static Facebook()
		{
			PlayerLoop.OnFrame += DeliverAnswers;
			PlayerLoop.OnReset += pendingAnswers.Clear;
		}

		private static void DeliverAnswers()
		{
			Action[] answers = pendingAnswers.ToArray();
			pendingAnswers.Clear();
			foreach (Action answer in answers)
			{
				try
				{
					answer();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		public void checkSessionValidityOnServer(Action<bool> completionHandler)
		{
			pendingAnswers.Add(() => completionHandler(LocalFacebookService.IsSessionValid()));
		}

		/// <summary>A GET; the result is the answer's JSON text.</summary>
		public void graphRequest(string path, Action<string, object> completionHandler)
		{
			pendingAnswers.Add(() =>
			{
				string result = LocalFacebookService.Get(path, out string error);
				completionHandler(error, result);
			});
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			pendingAnswers.Add(() =>
			{
				LocalFacebookService.Delete(path, out string error);
				completionHandler(error, error == null ? "{\"success\":true}" : null);
			});
		}

		/// <summary>Runs the batch's DELETEs; the batch fails only without a session, as one request's failure stays in its own result.</summary>
		public void graphRequestBatch(FacebookBatchRequest[] requests, Action<string, object> completionHandler)
		{
			pendingAnswers.Add(() =>
			{
				string error = LocalFacebookService.IsSessionValid() ? null : LocalFacebookService.NoSessionError;
				if (error == null)
					foreach (FacebookBatchRequest request in requests)
						LocalFacebookService.Delete(request.relativeUrl, out string ignored);
				completionHandler(error, null);
			});
		}
	}
}
