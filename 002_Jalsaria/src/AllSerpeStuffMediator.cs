/*
 * Connects AllSerpeStuffView to ToggleStateDDDSignal. After init names the view, it forwards every
 * toggle request, unfiltered, to the view's inherited toggleGOActiveState, and OnRemove detaches
 * the listener.
 */
using strange.extensions.mediation.impl;
using ObreMex;
using UnityEngine;

public class AllSerpeStuffMediator : Mediator {

	[Inject]
	public AllSerpeStuffView allSerpeStuffView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		allSerpeStuffView.init ();

		toggleStateDDDSignal.AddListener(toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener(toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleName, ToggleState toggleState){
		allSerpeStuffView.toggleGOActiveState (goToggleName, toggleState);
	}
}
