/*
 * Names SpawnStructureGPView through init, then passes every ToggleStateDDDSignal request, without
 * filtering, to the view's toggleGOActiveState. The listener is removed in OnRemove.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpawnStructureGPMediator : Mediator {

	[Inject]
	public SpawnStructureGPView spawnStructureGPView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		spawnStructureGPView.init ();
		toggleStateDDDSignal.AddListener(toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener(toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		spawnStructureGPView.toggleGOActiveState (goToggleeName, toggleState);
	}

}
