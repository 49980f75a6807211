/*
 * Signal that carries the current power level.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class Parti01LatoLevelPowerIncreasedDDDSignal : Signal<int> {
}
