using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

/// <summary>
/// Base of the game's contexts: once the bindings are mapped, launching dispatches this context's
/// StartSignal, so the command each context binds to it starts the context.
/// </summary>
public class UberContext : MVCSContext
{
	public UberContext(MonoBehaviour view) : base(view)
	{
	}

	public UberContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{
	}

	public override void Launch()
	{
		base.Launch();
		injectionBinder.GetInstance<StartSignal>().Dispatch();
	}
}
