/*
 * Turns touch back on for every gameplay element outside the given set. Example: if activeElements
 * is {GATE}, the symmetric difference with all enum values leaves every other element, and those
 * are dispatched with ToggleState.ON.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using UnityEngine;
using System.Linq;

public class ResetTutorialLimitationCommand : Command {
	public ResetTutorialLimitationCommand() {
	}

	#region EXTERNALS

	[Inject]
	public HashSet<GameplayElement> activeElements { get; set; }

	[Inject]
	public ToggleTouch4GPElementsSignal toggleTouch4GPElementsSignal { get; set; }

	#endregion

	public override void Execute()
	{
		HashSet<GameplayElement> elementsToDisDisable = new HashSet<GameplayElement>((GameplayElement[]) Enum.GetValues(typeof(GameplayElement)));
		elementsToDisDisable.SymmetricExceptWith(activeElements);

		toggleTouch4GPElementsSignal.Dispatch(elementsToDisDisable.ToArray(), ToggleState.ON);
	}
}
