/*
 * Picks a gift through the model's rate-based choice and dispatches it on the gift-chosen signal.
 */
using strange.extensions.command.impl;

public class SpinWheelCommand : Command
{
	[Inject]
	public WheelGiftChoosedDDDSignal wheelGiftChoosedDddSignal
	{
		get;
		set;
	}

	[Inject]
	public ITrippyWheelModel trippyWheelModel
	{
		get;
		set;
	}

	public override void Execute ()
	{
		wheelGiftChoosedDddSignal.Dispatch (trippyWheelModel.ChooseGiftByRate ());
	}
}
