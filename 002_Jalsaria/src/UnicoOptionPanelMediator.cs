/*
 * Connects UnicoOptionPanelView to toggle signals. init sets the view's toggle name before the
 * listener is added. For a name amITheOne matches, ON calls showIt and OFF calls hideIt. The
 * listener is removed in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class UnicoOptionPanelMediator : Mediator {

	[Inject]
	public UnicoOptionPanelView unicoOptionPanelView{get;set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal{get;set;}

	public override void OnRegister(){
		unicoOptionPanelView.init ();

		toggleStateDDDSignal.AddListener (ToggleMe);
	}

	public override void OnRemove(){
		toggleStateDDDSignal.RemoveListener (ToggleMe);
	}

	void ToggleMe(GOToggleeName toggleeName, ToggleState state){
		if (ToggleeUtility.amITheOne (unicoOptionPanelView, toggleeName)) {
			if (state == ToggleState.ON) {
				// Show it
				unicoOptionPanelView.showIt ();
			} else {
				// Hide it
				unicoOptionPanelView.hideIt ();
			}
		}
	}
}
