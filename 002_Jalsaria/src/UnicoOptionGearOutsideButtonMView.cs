/*
 * Gear outside the option panel. A tap sends UNICO_OPTION_PANEL ON, which UnicoOptionPanelMediator
 * turns into showIt.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;


public class UnicoOptionGearOutsideButtonMView : View, IButton {

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{get;set;}
	
	public void onTap(){
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL, ToggleState.ON);
	}
}
