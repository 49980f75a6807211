/*
 * Turns the Samantha and Ciuffetto colliders on when NoMorePanelsInSceneDDDSignal fires and off
 * when PanelEnteredInSceneDDDSignal fires. The touch helper view is initialised first so that it
 * carries its toggle name.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MainScreenNumesTouchHelpeMediator : Mediator 
{

	[Inject]
	public MainScreenNumesTouchHelperView mainScreenNumesTouchHelperView{ get; set; }

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{ get; set; }

	[Inject]
	public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal{ get; set; }

	[Inject]
	public PanelEnteredInSceneDDDSignal panelEnteredInSceneDDDSignal{ get; set; }

	public override void OnRegister ()
	{
		mainScreenNumesTouchHelperView.init ();

		noMorePanelsInSceneDDDSignal.AddListener(activateThem);
		panelEnteredInSceneDDDSignal.AddListener (deactivateThem);
	}

	public override void OnRemove()
	{
		noMorePanelsInSceneDDDSignal.RemoveListener(activateThem);
		panelEnteredInSceneDDDSignal.RemoveListener (deactivateThem);
	}

	private void ToggleMe(GOToggleeName toggleeName, ToggleState state)
	{
		if (ToggleeUtility.amITheOne(mainScreenNumesTouchHelperView, toggleeName) == true)
		{
			// Any state other than ACTIVE deactivates the colliders.
			bool questoOggettoVaAttivato = state == ToggleState.ACTIVE;
			if (questoOggettoVaAttivato == true) 
			{
				mainScreenNumesTouchHelperView.activateThem ();
			} 
			else 
			{
				mainScreenNumesTouchHelperView.deactivateThem ();
			}
		}
	}

	private void activateThem()
	{
		mainScreenNumesTouchHelperView.activateThem ();
	}

	/// <summary>
	/// The Transform argument is ignored; the parameter lets this method listen to
	/// PanelEnteredInSceneDDDSignal, which passes one.
	/// </summary>
	private void deactivateThem(Transform panelNotUsedHere = null)
	{
		mainScreenNumesTouchHelperView.deactivateThem ();
	}

}
