using strange.extensions.command.impl;
using ObreMex.Persistence;

/// <summary>
/// Shows the rate panel, unless the stored flag says the review panel may no longer be shown.
/// </summary>
public class ShowAskForReviewPanelCommand : Command
{
	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	public override void Execute()
	{
		bool canShowReviewPanel;
		// With nothing stored yet the panel may be shown.
		if (DeepSaver.Load<bool>(out canShowReviewPanel, StorageKeys.AskForReview.CAN_SHOW_REVIEW_PANEL, StorageKeys.AskForReview.REGION) && !canShowReviewPanel)
			return;

		showPanelSignal.Dispatch(PanelNames.CommonPlace.RATE_TRIPPY_PANEL_NAME);
	}
}
