/*
 * Rebuilds level progress from scratch: level 1 becomes the CTP and levels 2 to 81 are locked. The
 * model is then saved to disk, and only after that are the pallini and the pin position refreshed.
 * The parameterless ResetLevelProgressSignal is declared alongside.
 */
using strange.extensions.signal.impl;

using strange.extensions.command.impl;
using static GameConstants;

public class ResetLevelProgressCommand : Command
{
    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    [Inject]
    public UpdatePallinoVisualStateDDDSignal updatePallinoVisualStateDDDSignal { get; set; }
    [Inject]
    public UpdateAllPalliniVisualStateDDDSignal updateAllPalliniVisualStateDddSignal { get; set; }
    [Inject]
    public UpdatePinLevelPositionSignal updatePinLevelPositionSignal { get; set; }

    public override void Execute()
    {
        this.trippyLevelProgressModel.SetLevelProgressInfo(new LevelResultInfo(1, LevelProgressState.CTP));
        // The bound is inclusive, so 81 levels exist in all.
        for (int i = 2; i <= 81; i++)
        {
            this.trippyLevelProgressModel.SetLevelProgressInfo(new LevelResultInfo(i, LevelProgressState.Locked));
        }
        this.trippyLevelProgressModel.SaveOnDisk();

        // Sent after SaveOnDisk, so the refresh reflects the reset model.
        updateAllPalliniVisualStateDddSignal.Dispatch();
        updatePinLevelPositionSignal.Dispatch();
    }
}

public class ResetLevelProgressSignal : Signal
{
}
