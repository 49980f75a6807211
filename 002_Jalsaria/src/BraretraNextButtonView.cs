/*
 * Turns a tap on the next-level button into a GoToNextLevelButtonPressedDDDSignal dispatch,
 * carrying the current level number and its to-be-played state from the injected model.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class BraretraNextButtonView : View{

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set;}
    [Inject]
    public GoToNextLevelButtonPressedDDDSignal goToNextLevelButtonPressedDDDSignal{ get; set;}	

	public void onTap(){
		LevelPlayedProgressInfoTO levelPlayedProgressInfoTO = new LevelPlayedProgressInfoTO (true, currentLevelInfoModel.LevelNumber, true, currentLevelInfoModel.LevelToBePlayedState);
        goToNextLevelButtonPressedDDDSignal.Dispatch (levelPlayedProgressInfoTO);
	}
}
