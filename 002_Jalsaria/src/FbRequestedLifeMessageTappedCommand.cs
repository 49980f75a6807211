/*
 * Answers a friend's life request: it removes the message, drops the stored request so a reload
 * won't show it again, sends a life back to that friend, and logs the event.
 */
using strange.extensions.command.impl;

public class FbRequestedLifeMessageTappedCommand : Command
{
    [Inject]
    public string messageId { get; set; }

    [Inject]
    public FbUser fbUser { get; set; }
    
    [Inject]
    public IMessageCenter messageCenter { get; set; }

	[Inject]
	public RemoveSingleMessageSignal removeSingleMessageSignal { get; set; }

	public override void Execute()
    {
        removeSingleMessageSignal.Dispatch(messageId);
	    FbRequestsManager.Instance.ConsumeRequests(messageId);
        FbRequestsManager.Instance.SendLife(fbUser.Id);
        TrackingManager.LogEvent("Send life");
    }
}
