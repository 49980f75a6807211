/*
 * Parameterless Strange signal that adds no members of its own.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;


public class CameraPermissionDeniedSignal : Signal {

	public CameraPermissionDeniedSignal ()
	{
	}

	
}
