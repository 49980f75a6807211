/*
 * Two payload signals: one pairs a booster id with a GameObject, the other carries a list of
 * booster ids.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class BoosterSettedInSceneDDDSignal : Signal<IDBoosterInGp, GameObject> {
	public BoosterSettedInSceneDDDSignal() {
	}
}

public class BoostersRemovedFromSceneDDDSignal : Signal<List<IDBoosterInGp>> {
	public BoostersRemovedFromSceneDDDSignal() {
	}
}
