/*
 * Target-info button in the preplay panel. PreplayPanelView.SetTargetVisually stores the level,
 * and each tap dispatches it; it is 0 until set.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ShowTargetInfoPanelButtonInPreplay : View, IButton {
	int levelNumber;

	[Inject]
	public ShowTargetInfoPanelDynamicSignal showTargetInfoPanelDynamicSignal{get;set;}

	public void onTap(){
		showTargetInfoPanelDynamicSignal.Dispatch (levelNumber);
	}

	public void SetLevelNumber(int levelNumber){
		this.levelNumber = levelNumber;
	}
}
