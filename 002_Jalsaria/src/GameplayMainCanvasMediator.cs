/*
 * On registration, init sets the view's goToggleeName. Each ToggleStateDDDSignal name and state is
 * then passed straight to GameplayMainCanvasView.toggleGOActiveState, and the subscription ends in
 * OnRemove.
 */
using strange.extensions.mediation.impl;

public class GameplayMainCanvasMediator : Mediator {

	[Inject]
	public GameplayMainCanvasView gameplayMainCanvasView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		gameplayMainCanvasView.init ();

		toggleStateDDDSignal.AddListener (toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener (toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		gameplayMainCanvasView.toggleGOActiveState (goToggleeName, toggleState);
	}
}
