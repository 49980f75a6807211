/*
 * Stores the number the player must reach and, after injection, puts the reach-at-least signal
 * into the inherited achievedSignal field. The checker reads GetNumberToReach and calls
 * AchieveTarget.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.promise.api;

public class ShowAtLeastThisNumberTargetModel : GameTargetModel, IGameTargetModel, IShowAtLeastThisNumberTargetModel {

    [Inject]
    public ReachAtLeastThisNumberTargetAchivedDDDSignal showAtLeastThisNumberTargetAchivedDddSignal {
        get;
        set;
    }

    private int numberToReach;

    public ShowAtLeastThisNumberTargetModel() {
    }

    [PostConstruct]
    public void Postor() {
        achievedSignal = showAtLeastThisNumberTargetAchivedDddSignal;
    }

	public void SetNumberToReach(int numberToReach){
		this.numberToReach = numberToReach;
	}

	public int GetNumberToReach(){
		return this.numberToReach;
	}
}
