/*
 * Signal that carries the current power level.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class Parti02LatoLevelPowerIncreasedDDDSignal : Signal<int> {
}
