/*
 * After init names SpawnStructureSerpeView, each ToggleStateDDDSignal request's name and state
 * goes unchanged to the view's toggleGOActiveState. OnRemove detaches the listener so forwarding
 * stops.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpawnStructureSerpeMediator : Mediator {

	[Inject]
	public SpawnStructureSerpeView spawnStructureSerpeView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		spawnStructureSerpeView.init ();
		toggleStateDDDSignal.AddListener(toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener(toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		spawnStructureSerpeView.toggleGOActiveState (goToggleeName, toggleState);
	}
}
