/*
 * Wraps one gameplay element in a one-element array and dispatches it again, with the same toggle
 * state, through ToggleTouch4GPElementsSignal, so single-element requests take the same path as
 * lists.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ToggleTouch4SingleGPElementCommand : Command {
	public ToggleTouch4SingleGPElementCommand() {
	}

	#region EXTERNALS

	[Inject]
	public GameplayElement gpElement { get; set; }

	[Inject]
	public ToggleState onOrOff { get; set; }

	[Inject]
	public ToggleTouch4GPElementsSignal toggleTouch4GPElementsSignal { get; set; }

	#endregion

	public override void Execute()
    {
		GameplayElement[] elements = new GameplayElement[]{
            gpElement
        };
        toggleTouch4GPElementsSignal.Dispatch(elements, onOrOff);
	}
}
