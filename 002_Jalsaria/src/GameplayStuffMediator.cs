/*
 * Subscribes to ToggleStateDDDSignal after init names GameplayStuffView, relaying each request's
 * name and state to the view's toggleGOActiveState without filtering. It unsubscribes in OnRemove.
 */
using strange.extensions.pool.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class GameplayStuffMediator : Mediator {

	[Inject]
	public GameplayStuffView gameplayStuffView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		gameplayStuffView.init ();
		toggleStateDDDSignal.AddListener (toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener (toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		gameplayStuffView.toggleGOActiveState (goToggleeName, toggleState);
	}

}
