/*
 * Gear inside the option panel. A tap sends UNICO_OPTION_PANEL OFF, which UnicoOptionPanelMediator
 * turns into hideIt.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;


public class UnicoOptionGearInsideButtonMView : View, IButton {

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{get;set;}
	
	public void onTap(){
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL, ToggleState.OFF);
	}
}
