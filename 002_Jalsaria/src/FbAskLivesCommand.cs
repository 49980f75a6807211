/*
 * Collects the ids of the injected friends in list order, hands them all to one ask-life app
 * request through the requests manager, then logs a tracking event.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

public class FbAskLivesCommand : Command
{
	[Inject]
	public List<FbUser> recipients { get; set; }
	
	public override void Execute()
	{
		// The array is sized to the list, so an empty list still reaches AskLife with no
		// recipients.
		string[] recipientsIds = new string[recipients.Count];
		for (int i = 0; i < recipients.Count; i++)
		{
			recipientsIds[i] = recipients[i].Id;
		}
		
		FbRequestsManager.Instance.AskLife(recipientsIds);
		TrackingManager.LogEvent("Ask life");
	}
}
