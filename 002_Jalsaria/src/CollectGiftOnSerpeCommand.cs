/*
 * Handles a collected level gift: it looks up the level's reward stit, dispatches the resolved
 * stit, then announces delivery for that level number.
 */
using strange.extensions.command.impl;

public class CollectGiftOnSerpeCommand : Command
{
	[Inject]
	public int levelNumber {get; set;}

	[Inject]
	public ISTITBijector stitBijector {get; set;}

	[Inject]
	public GiftSTITDDDSignal giftStitDDDSignal {get; set;}

	[Inject]
	public GiftOnSerpeDeliveredDDDSignal giftOnSerpeDeliveredDddSignal {get; set;}

	public override void Execute ()
	{
		// A level missing from the gift table throws here, before either signal is dispatched.
		IDStit idStit = GiftOnSerpeBijector.GetRewardStitFromLevelNumber(levelNumber);
		giftStitDDDSignal.Dispatch(stitBijector.GetStitTById(idStit));

		giftOnSerpeDeliveredDddSignal.Dispatch(levelNumber);
	}
}
