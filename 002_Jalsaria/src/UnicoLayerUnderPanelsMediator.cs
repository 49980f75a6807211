/*
 * Routes toggle signals to the layer under panels. init sets the view's toggle name before the
 * listener is added. A name that ToggleeUtility.amITheOne matches switches the layer as a tappable
 * button. UNICO_OPTION_PANEL_INSIDE_BUTTON_BACKGROUND switches it as a plain background, and other
 * names are ignored.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class UnicoLayerUnderPanelsMediator : Mediator {

	[Inject]
	public UnicoLayerUnderPanelsView unicoLayerUnderPanelsView{get;set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{get;set;}
	
	public override void OnRegister(){
		unicoLayerUnderPanelsView.init ();

		toggleStateDddSignal.AddListener (ToggleMe);
	}
	
	public override void OnRemove(){
		toggleStateDddSignal.RemoveListener (ToggleMe);
	}
	
	void ToggleMe(GOToggleeName toggleeName, ToggleState state){
		if (ToggleeUtility.amITheOne (unicoLayerUnderPanelsView, toggleeName)) {
			if (state == ToggleState.ON) {
				// Enable as Button
				unicoLayerUnderPanelsView.EnableItAsButton ();
			} else {
				// Disable as Button
				unicoLayerUnderPanelsView.DisableItAsButton ();
			}
		} else if (toggleeName == GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTON_BACKGROUND) {
			if(state == ToggleState.ON){
				// The mediator's transform only fills the parameter; enableItCofPanelEntered does
				// not read it.
				unicoLayerUnderPanelsView.enableItCofPanelEntered (this.transform);
			} else {
				unicoLayerUnderPanelsView.disableItCofNoMorePanels ();
			}
		}
	}
}
