/*
 * Refreshes the visuals of every level button, then animates the pin to the current progress level
 * and scrolls toward it. Unlike UpdatePinLevelPositionCommand, it passes the level number itself
 * rather than -2.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class UpdateSerpeCauseDataSynchedCommand : Command
{
    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    [Inject]
    public UpdateAllPalliniVisualStateDDDSignal updateAllPalliniVisualStateDddSignal { get; set; }

	[Inject]
	public MovePinToLevelPositionDDDSignal movePinToLevelPositionDddSignal{ get; set;}

	[Inject]
	public ScrollFocusCameraToLevelNumberDDDSignal scrollFocusCameraToLevelNumberDDDSignal{ get; set;}

    public override void Execute()
    {
	    updateAllPalliniVisualStateDddSignal.Dispatch();

	    movePinToLevelPositionDddSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber);
	    scrollFocusCameraToLevelNumberDDDSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber);
    }
}
