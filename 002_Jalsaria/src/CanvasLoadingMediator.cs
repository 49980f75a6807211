/*
 * Wires CanvasLoadingView to two signals. InitializeCanvasLoadingDDDSignal makes the view set its
 * canvas position. ToggleStateDDDSignal changes its fade, but only when ToggleeUtility.amITheOne
 * matches the request to this view. Both listeners are added after init and removed in OnRemove.
 */
using strange.extensions.mediation.impl;

public class CanvasLoadingMediator : Mediator {

	[Inject]
	public CanvasLoadingView canvasLoadingView{ get; set;}

	[Inject]
	public InitializeCanvasLoadingDDDSignal initializeCanvasLoadingDddSignal{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		canvasLoadingView.init ();

		initializeCanvasLoadingDddSignal.AddListener (SetCanvasLoadingPosition);

		toggleStateDDDSignal.AddListener (toggleGOActiveState);
	}

	public override void OnRemove () {

		initializeCanvasLoadingDddSignal.RemoveListener (SetCanvasLoadingPosition);

		toggleStateDDDSignal.RemoveListener (toggleGOActiveState);
	}

	private void SetCanvasLoadingPosition ()
	{
		canvasLoadingView.SetCanvasLoadingPosition ();
	}

	private void toggleGOActiveState(GOToggleeName goToggleeName, ToggleState toggleState){
		// Requests naming other toggles never reach the view.
		if (ToggleeUtility.amITheOne (canvasLoadingView, goToggleeName)) {
			canvasLoadingView.toggleFade (toggleState);
		}
	}
}
