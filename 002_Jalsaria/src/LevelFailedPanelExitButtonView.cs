/*
 * Exit button on the level-failed panel. A tap builds a LevelPlayedProgressInfoTO from the current
 * level model and dispatches it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LevelFailedPanelExitButtonView : View, IButton
{
	[Inject] public ICurrentLevelInfoModel currentLevelInfoModel {	get;	set;}

	[Inject] public LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal  levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal { get;set;}

	public void onTap()
	{
		// Built from the current level number and the state to play, with both boolean arguments
		// false.
		LevelPlayedProgressInfoTO levelPlayedProgressInfo = new LevelPlayedProgressInfoTO(false,  currentLevelInfoModel.LevelNumber,  false, currentLevelInfoModel.LevelToBePlayedState);
		levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal.Dispatch(levelPlayedProgressInfo);
	}
}
