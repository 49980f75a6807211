/*
 * Forwards the toggle-state signal to the main-screen animation starter view. The view runs its
 * enter animations only when ToggleeUtility.amITheOne matches the signal's target name to it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MainScreenAnimStarterMediator : Mediator
{

	[Inject]
	public MainScreenAnimStarterView mainScreenAnimStarterView{ get; set; }

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal{ get; set; }

	public override void OnRegister ()
	{
		// init assigns the name that amITheOne matches against.
		mainScreenAnimStarterView.init ();

		toggleStateDDDSignal.AddListener (visualComponentsEnter);
	}

	public override void OnRemove()
	{
		toggleStateDDDSignal.RemoveListener (visualComponentsEnter);
	}

	private void visualComponentsEnter(GOToggleeName goToggleeName, ToggleState toggleState)
	{
		if (ToggleeUtility.amITheOne(mainScreenAnimStarterView, goToggleeName) == true)
		{
			mainScreenAnimStarterView.ComponentsEnterInScene (toggleState);
		}
	}


}
