/*
 * Exit button of the unlock panel. A tap dispatches GoToNextLevelButtonPressedDddSignal with the
 * same LevelPlayedProgressInfoTO the next-level button builds, so both buttons reach the same
 * listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class BraretraUnlockPanelExitButtonView : View, IButton{

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
    [Inject]
    public GoToNextLevelButtonPressedDDDSignal GoToNextLevelButtonPressedDddSignal { get; set; }

	public void Init(){

    }

	public void onTap(){
		LevelPlayedProgressInfoTO levelPlayedProgressInfoTO = new LevelPlayedProgressInfoTO (true, currentLevelInfoModel.LevelNumber, true, currentLevelInfoModel.LevelToBePlayedState);
        GoToNextLevelButtonPressedDddSignal.Dispatch (levelPlayedProgressInfoTO);
    }
}
