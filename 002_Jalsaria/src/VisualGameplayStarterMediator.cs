/*
 * Calls init on VisualGameplayStarterView, then answers each
 * StartGameplayVisuallyCrossContextSignal by calling the view's startGPVisuallyNow. That call
 * dispatches StartGameplayVisuallySignal. OnRemove detaches the listener.
 */
using strange.extensions.mediation.impl;

public class VisualGameplayStarterMediator : Mediator {

	[Inject]
	public VisualGameplayStarterView visualGameplayStarterView{ get; set;}

	[Inject]
	public StartGameplayVisuallyCrossContextSignal startGameplayVisuallyCrossContextSignal{ get; set;}

	public override void OnRegister () {
		visualGameplayStarterView.init ();

		startGameplayVisuallyCrossContextSignal.AddListener (startItNow);
	}
	
	public override void OnRemove () {
		startGameplayVisuallyCrossContextSignal.RemoveListener (startItNow);
	}

	private void startItNow(){
		visualGameplayStarterView.startGPVisuallyNow ();
	}
}
