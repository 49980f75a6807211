/*
 * Strange signal whose int payload is the level number for the locked-selfie panel.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowDynamicBraretraLockedSelfiePanelSignal : Signal<int> {
	public ShowDynamicBraretraLockedSelfiePanelSignal ()
	{
	}

}
