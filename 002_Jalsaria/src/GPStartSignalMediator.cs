/*
 * Bridges GPStartSignal4CommandsDDDSignal to the view. While the mediator is registered, each
 * dispatch of that signal calls faiPartireStartCommands, which in turn dispatches
 * GPStartSignalCCCSignal; the listener is added in OnRegister and removed in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class GPStartSignalMediator : Mediator
{
	[Inject]
	public GPStartSignalView gpStartSignalView { get; set; }

	[Inject]
	public GPStartSignal4CommandsDDDSignal gpStartSignal4CommandsDDDSignal { get; set; }

	public override void OnRegister()
	{
		gpStartSignal4CommandsDDDSignal.AddListener(faiPartireICommand);
	}

	public override void OnRemove()
	{
		gpStartSignal4CommandsDDDSignal.RemoveListener(faiPartireICommand);
	}

	private void faiPartireICommand()
	{
		gpStartSignalView.faiPartireStartCommands();
	}
}
