/*
 * Handles a tap on a received-life message. With full lives it only plays the lives-are-full
 * animation and leaves the message in place. Otherwise it plays the collect animation, and when
 * that ends it adds a life, removes the message and consumes the stored request.
 */
using strange.extensions.command.impl;

public class FbReceivedLifeMessageTappedCommand : Command
{
	[Inject]
	public string messageId { get; set; }
	
	[Inject]
    public FbReceivedLifeMessageView view { get; set; }
    
    [Inject]
    public ILivesModel livesModel { get; set; }
    
    [Inject]
    public IncreaseLivesDDDSignal increaseLivesDddSignal { get; set; }
    
	[Inject]
	public RemoveSingleMessageSignal removeSingleMessageSignal { get; set; }
	
	public override void Execute()
	{
		if (livesModel.areLivesFull())
		{
			view.ExecuteLivesAreFullAnimation();
		}
		else
		{
			// Retained so the command stays alive until the animation callback releases it.
			Retain();
			view.ExecuteCollectLifeAnimation(OnCollectLifeAnimationCompleted);
		}
	}

	private void OnCollectLifeAnimationCompleted()
	{
		increaseLivesDddSignal.Dispatch();
		removeSingleMessageSignal.Dispatch(messageId);
		FbRequestsManager.Instance.ConsumeRequests(messageId);
		Release();
	}
}
