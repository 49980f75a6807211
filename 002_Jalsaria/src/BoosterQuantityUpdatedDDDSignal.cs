/*
 * Signal that carries a booster id and its new count; `BoosterBaseModel` dispatches it on every
 * count write.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class BoosterQuantityUpdatedDDDSignal : Signal<IDBoosterInGp, int> {
	public BoosterQuantityUpdatedDDDSignal() {
	}
}
