/*
 * After init names SerpeCanvasView, forwards every ToggleStateDDDSignal name and state unchanged
 * to the view's toggleGOActiveState. It stops listening in OnRemove.
 */
using strange.extensions.mediation.impl;

public class SerpeCanvasMediator : Mediator {

	[Inject]
	public SerpeCanvasView serpeCanvasView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}


	public override void OnRegister () {
		serpeCanvasView.init ();

		toggleStateDDDSignal.AddListener (toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener (toggleIt);
	}

	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		serpeCanvasView.toggleGOActiveState (goToggleeName, toggleState);
	}
}
