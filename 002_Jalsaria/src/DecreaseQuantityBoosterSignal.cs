/*
 * Signal whose single payload is the booster model that `DecreaseQuantityBoosterCommand` takes.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class DecreaseQuantityBoosterSignal : Signal<IBoosterModel> {
	public DecreaseQuantityBoosterSignal() {
	}
}
