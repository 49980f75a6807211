using UnityEngine;
using strange.extensions.signal.impl;

public class ShareBraretraSelfieSignal : Signal<IDCharacters> {
	public ShareBraretraSelfieSignal ()
	{
	}
}
