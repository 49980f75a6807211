using strange.extensions.context.impl;
using strange.extensions.context.api;
using UnityEngine;

/// <summary>
/// MockBaseLevelBootRoot: Used for DeBug-Only (an arbitrary level with his complements)
/// </summary>
public class MockBaseLevelBootRoot : ContextView
{
	/// <summary>
	/// Manual launch: the context is created here but must be started explicitly.
	/// </summary>
	void Awake()
	{
		context = new BaseLevelContext(this, ContextStartupFlags.MANUAL_LAUNCH);
	}
}
