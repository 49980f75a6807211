/*
 * Listens on ToggleStateDDDSignal and acts only on an OFF request whose name equals
 * BraretraCanvasView's goToggleeName, which makes the view disable itself at once. ON requests and
 * requests for other names are ignored.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class BraretraCanvasMediator : Mediator {
	
	[Inject]
	public BraretraCanvasView braretraCanvasView{ get; set;}


	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		// init runs before the listener is added, so goToggleeName is already set when toggleIt
		// compares against it.
		braretraCanvasView.init ();

		toggleStateDDDSignal.AddListener (toggleIt);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener (toggleIt);
	}


	private void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		if (goToggleeName == braretraCanvasView.goToggleeName && toggleState == ToggleState.OFF) {
			braretraCanvasView.DisableIstantly ();
		}
	}
}
