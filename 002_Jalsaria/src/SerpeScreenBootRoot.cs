/*
 * Scene entry point whose Awake creates the SerpeContext that wires this screen.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class SerpeScreenBootRoot : ContextView
{
	private void Awake()
	{
		context = new SerpeContext(this);
	}

}
