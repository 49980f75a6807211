/*
 * Debug view that advances level progress by one step. PassCTP records the current CTP level as
 * FormerCTP, using the inspector star count and a fixed score of 300000. It then makes the next
 * level the CTP and refreshes both pallini and the pin. ResetLevelProgresses only dispatches the
 * reset signal.
 */
using strange.extensions.signal.impl;

using static GameConstants;
using strange.extensions.mediation.impl;

public class LevelProgressTestView : View
{

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    [Inject]
    public UpdatePallinoVisualStateDDDSignal updatePallinoVisualStateDDDSignal { get; set; }
    [Inject]
    public UpdateAllPalliniVisualStateDDDSignal updateAllPalliniVisualStateDddSignal { get; set; }
    [Inject]
    public UpdatePinLevelPositionSignal updatePinLevelPositionSignal { get; set; }
    [Inject]
    public ResetLevelProgressSignal resetLevelProgressSignal { get; set; }

    public int stars = 3;

    public void PassCTP()
    {
        var currentCtpNumber = trippyLevelProgressModel.CtpLevelNumber;

        // Example: at CTP 80, level 80 becomes FormerCTP and level 81 becomes CTP; at 81 or above
        // nothing happens, which matches the 81 levels the reset command builds.
        if (currentCtpNumber <= 80)
        {
            //passa il puzzle
            trippyLevelProgressModel.SetLevelProgressInfo
                (new LevelResultInfo(currentCtpNumber, LevelProgressState.FormerCTP) { AchievedStars = this.stars, ReachedScore = 300000 });

            // Each pallino refresh follows its own model update, so the view reads the new state.
            updatePallinoVisualStateDDDSignal.Dispatch(currentCtpNumber);

            //nuovo ctp
            trippyLevelProgressModel.SetLevelProgressInfo
                (new LevelResultInfo(currentCtpNumber + 1, LevelProgressState.CTP));
            updatePallinoVisualStateDDDSignal.Dispatch(currentCtpNumber + 1);

            updatePinLevelPositionSignal.Dispatch();
        }
    }

    public void ResetLevelProgresses()
    {
        resetLevelProgressSignal.Dispatch();
    }
}
