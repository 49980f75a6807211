using strange.extensions.command.impl;

public class FbAskFriendsForLivesButtonTappedCommand : Command
{
	[Inject]
	public FbLoginSignal fbLoginSignal { get; set; }

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public ThrowLastPanelEnteredDDDSignal throwLastPanelEnteredDddSignal { get; set; }

	[Inject]
	public ShowAskLivesPanelDynamicSignal showAskLivesPanelDynamicSignal { get; set; }
	
	/// <summary>
	/// Logged-in players pick the friends to ask on the ask-lives panel; other players see the benefits
	/// panel instead.
	/// </summary>
	public override void Execute()
	{
		if (FbManager.IsLogged())
		{
			showAskLivesPanelDynamicSignal.Dispatch();
		}
		else
		{
			// Dispatched before the panel is shown so the previously entered panel is recorded
			// first.
			throwLastPanelEnteredDddSignal.Dispatch();
			showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU");
		}
	}
}
