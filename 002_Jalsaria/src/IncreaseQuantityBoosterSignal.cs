/*
 * Signal that carries a booster model and an amount, matching what
 * `IncreaseQuantityBoosterCommand` injects.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class IncreaseQuantityBoosterSignal : Signal<IBoosterModel, int> {
	public IncreaseQuantityBoosterSignal() {
	}
}
