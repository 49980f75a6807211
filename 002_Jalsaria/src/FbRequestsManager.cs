/*
 * Singleton view that sends ask-life and send-life app requests and turns received ones into
 * messages. Fetched requests are deleted on Facebook, then merged into a dictionary keyed by
 * request id and saved to disk, so they survive restarts; LoadLocalRequest reloads that store once
 * user data is fetched. Consuming a request removes it from the store, and logout clears messages,
 * memory and disk.
 */
using System.Collections.Generic;
using Jalsaria.Social;
using I2.Loc;
using ObreMex.Persistence;
using strange.extensions.mediation.impl;

public class FbRequestsManager : View
{
	public static FbRequestsManager Instance;
	
	/// <summary>
	/// Both tags travel in the request's Data field and are matched in NotifyTrippyOfNewRequests to
	/// choose the message type.
	/// </summary>
	private const string AskLifeId = "ASK_LIFE";
	private const string SendLifeId = "SEND_LIFE";
	
	private Dictionary<string, AppRequest> appRequests = new Dictionary<string, AppRequest>();
	

	#region service properties	
	[Inject]
	public AddMessagesSignal addMessagesSignal { get; set; }
	
	[Inject]
	public RemoveMessagesSignal removeMessagesSignal { get; set; }
	#endregion
	
	protected override void Awake()
	{
		Instance = this;
		base.Awake();
		FbManager.OnUserLogout += OnLogout;
		// If user data isn't ready yet, LoadLocalRequest subscribes itself to
		// UserDataFetchComplete and runs again when it fires.
		LoadLocalRequest();
	}

	public void AskLife(params string[] recipientsId)
	{
		FacebookAPI.SendAppRequest(
			new SendAppRequestData
			{
				Message = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/FBUI_AskLivesDescription"),
				Title = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/FBUI_AskLivesTitle"),
				Data = AskLifeId,
				Recipients = new List<string>(recipientsId)
			});
	}

	public void SendLife(params string[] recipientsId)
	{
		FacebookAPI.SendAppRequest(
			new SendAppRequestData
			{
				Message = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/FBUI_SendLivesDescription"),
				Title = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/FBUI_SendLivesTitle"),
				Data = SendLifeId,
				Recipients = new List<string>(recipientsId)
			});
	}

	public void SendAppInvite()
	{
		FacebookAPI.SendAppInvite();
	}

	public void ConsumeRequests(string id)
	{
		// Unknown ids are ignored and cause no write to disk.
		if (appRequests.ContainsKey(id))
		{
			appRequests.Remove(id);
			DeepSaver.Save<Dictionary<string, AppRequest>>(appRequests, "fbapprequests", "fbregion");
		}
	}
	
	public void FetchRequests()
	{
		FacebookAPI.GetAppRequests(OnfetchRequestsComplete, error => { });
	}
	
	private void OnfetchRequestsComplete(IList<AppRequest> requests)
	{
		if (requests != null && requests.Count > 0)
		{
			string[] requestsIds = new string[requests.Count];
			for (int i = 0; i < requests.Count; i++)
			{
				requestsIds[i] = requests[i].id;
			}

			// Requests are saved and shown only after Facebook deletes them, so after a failed
			// delete, whose error is swallowed, they stay on the server and are fetched again on a
			// later call.
			FacebookAPI.DeleteAppRequests(requestsIds,
				// Success
				() =>
				{
					SaveRequestOnDisk(requests);
					NotifyTrippyOfNewRequests(requests);
				}, error => { });
		}
	}

	private void LoadLocalRequest()
	{
		if (FbManager.IsLogged() && FbManager.UserDataFetched)
		{
			// Removing the handler makes the deferred load run once; removing a handler that was
			// never added has no effect.
			FbManager.UserDataFetchComplete -= LoadLocalRequest;
			// Missing or empty saved data leaves the current dictionary untouched.
			if (DeepSaver.Load(out Dictionary<string, AppRequest> requests, "fbapprequests", "fbregion") && requests.Count > 0)
			{
				appRequests = requests;
				NotifyTrippyOfNewRequests(appRequests.Values);
			}
		}
		else
		{
			FbManager.UserDataFetchComplete += LoadLocalRequest;
		}
	}

	private void SaveRequestOnDisk(IList<AppRequest> requests)
	{
		for (int i = 0; i < requests.Count; i++)
		{
			// Add throws if a fetched id is already in the store.
			appRequests.Add(requests[i].id, requests[i]);
		}
		DeepSaver.Save<Dictionary<string, AppRequest>>(appRequests, "fbapprequests", "fbregion");
	}

	private void NotifyTrippyOfNewRequests(IEnumerable<AppRequest> requests)
	{
		IList<MessageItem> messageItems = new List<MessageItem>();
		foreach (var request in requests)
		{
			// Requests whose sender is not in the friends list produce no message.
			if (!FbManager.LoggedUser.Friends.TryGetValue(request.from.id, out var who))
			{
				continue;
			}
			// Requests with any other data value produce no message.
			switch (request.data)
			{
				case AskLifeId:
					messageItems.Add(new FbRequestedLifeMessage(request.id,
						request.created_time,
						who));
					break;
				case SendLifeId:
					messageItems.Add(new FbReceivedLifeMessage(request.id,
						request.created_time,
						who));
					break;
			}
		}

		if (messageItems.Count > 0)
		{
			addMessagesSignal.Dispatch(messageItems);
		}
	}
	
	private void OnLogout()
	{
		// The keys are copied into a new list before the dictionary is replaced, so the signal
		// receives every stored id.
		IList<string> idsToRemove = new List<string>();
		foreach (var appRequest in appRequests.Keys)
		{
			idsToRemove.Add(appRequest);
		}
		
		removeMessagesSignal.Dispatch(idsToRemove);
		
		// Memory and disk are both cleared, so a later login starts with no stored requests.
		appRequests = new Dictionary<string, AppRequest>();
		DeepSaver.DeleteValue("fbapprequests", "fbregion");
	}
}
