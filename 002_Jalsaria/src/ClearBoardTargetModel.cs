/*
 * Tracks how many more board clears the level needs. The count is set once, then decremented per
 * clear with the new value broadcast, and counts as reached at zero or below. After injection it
 * stores its achieved signal in the inherited achievedSignal field.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.promise.api;

public class ClearBoardTargetModel : GameTargetModel, IGameTargetModel, IClearBoardTargetModel {

    [Inject]
    public ClearBoardTargetAchivedDDDSignal clearBoardTargetAchivedDDDSignal {
        get;
        set;
    }

    [Inject]
    public ClearBoardNeededToAchieveTargetChangedDDDSignal clearBoardNeededToAchieveTargetChangedDDDSignal {
        get;
        set;
    }

    private int clearBoardNeededToAchieve;


    public ClearBoardTargetModel() {
    }

    [PostConstruct]
    public void Postor() {
        achievedSignal = clearBoardTargetAchivedDDDSignal;
    }

    public void SetNumberOfClearBoardNeeded(int numberOfClearBoard) {
        clearBoardNeededToAchieve = numberOfClearBoard;
    }
    public void DecreaseClearBoardNeeded() {
        clearBoardNeededToAchieve--;
        // Listeners receive the value after the decrement; for example, a count of 3 dispatches 2.
        clearBoardNeededToAchieveTargetChangedDDDSignal.Dispatch(clearBoardNeededToAchieve);
        
    }

    public bool AreClearBoarNeededReached() {
        // Uses <= so a count set to 0 or below is reached at once; for example, a count of 2 is
        // reached after two decrements.
        return clearBoardNeededToAchieve <= 0;
    }
}
