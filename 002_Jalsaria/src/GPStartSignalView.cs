/*
 * Dispatches the injected GPStartSignalCCCSignal on request, either from its mediator or directly
 * from LevelBootRoot.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class GPStartSignalView : View
{
	[Inject]
	public GPStartSignalCCCSignal gpStartSignalCCCSignal { get; set; }

	public void faiPartireStartCommands()
	{
		gpStartSignalCCCSignal.Dispatch();
	}
}
