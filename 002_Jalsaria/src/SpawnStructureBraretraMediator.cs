/*
 * Calls Init to name SpawnStructureBraretraView, then listens on ToggleStateDDDSignal and hands
 * every request's name and state to the view's toggleGOActiveState. OnRemove removes the listener,
 * so no requests reach the view afterwards.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpawnStructureBraretraMediator : Mediator {
	


	[Inject]
	public SpawnStructureBraretraView spawnStructureBraretraView{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

	public override void OnRegister ()
	{
		this.spawnStructureBraretraView.Init ();

		toggleStateDDDSignal.AddListener (toggleGOActiveState);
	}

	public override void OnRemove ()
	{
		toggleStateDDDSignal.RemoveListener (toggleGOActiveState);
	}

	private void toggleGOActiveState (GOToggleeName goToggleeName, ToggleState toggleState)
	{
		spawnStructureBraretraView.toggleGOActiveState (goToggleeName, toggleState);
	}
}
