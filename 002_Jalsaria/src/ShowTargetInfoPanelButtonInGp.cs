/*
 * Target-info button used during gameplay. Each tap dispatches the current level number from
 * ICurrentLevelInfoModel on ShowTargetInfoPanelDynamicSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ShowTargetInfoPanelButtonInGp : View, IButton {

	[Inject]
	public ShowTargetInfoPanelDynamicSignal showTargetInfoPanelDynamicSignal{get;set;}

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel{get;set;}

	public void onTap(){
		showTargetInfoPanelDynamicSignal.Dispatch (currentLevelInfoModel.LevelNumber);
	}
}
