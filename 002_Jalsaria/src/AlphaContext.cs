using strange.extensions.context.api;
using UnityEngine;

/// <summary>
/// Base of the scene contexts (main screen, map, level): an UberContext.
/// </summary>
public class AlphaContext : UberContext
{
	public AlphaContext(MonoBehaviour view) : base(view)
	{
	}

	public AlphaContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{
	}
}
