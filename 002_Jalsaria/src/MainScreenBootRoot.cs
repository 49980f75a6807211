/*
 * Creates the main-screen Strange context on Awake and keeps this root object alive across scene
 * loads.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.context.impl;
using strange.extensions.context.api;

public class MainScreenBootRoot : ContextView
{
	void Awake()
	{
		context = new MainScreenContext (this);
		DontDestroyOnLoad (this.gameObject);
	}
}
