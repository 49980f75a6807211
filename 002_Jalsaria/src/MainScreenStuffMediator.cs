/*
 * Relays each ToggleStateDDDSignal request unchanged to MainScreenStuffView.toggleGOActiveState.
 * init names the view before the listener is added, and OnRemove removes the listener.
 */
using strange.extensions.mediation.impl;

public class MainScreenStuffMediator : Mediator {

	[Inject]
	public MainScreenStuffView mainScreenStuffView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

	public override void OnRegister () {
		mainScreenStuffView.init ();

		toggleStateDDDSignal.AddListener (toggleGOActiveState);
	}

	public override void OnRemove () {
		toggleStateDDDSignal.RemoveListener (toggleGOActiveState);
	}

	private void toggleGOActiveState(GOToggleeName goToggleeName, ToggleState toggleState){
		mainScreenStuffView.toggleGOActiveState (goToggleeName, toggleState);
	}
}
