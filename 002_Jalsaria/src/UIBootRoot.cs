using strange.extensions.context.impl;
using UnityEngine;

/// <summary>
/// Boot object for the UI context.
/// </summary>
public class UIBootRoot : ContextView
{
	void Awake()
	{
		context = new UIContext(this);
	}
}
