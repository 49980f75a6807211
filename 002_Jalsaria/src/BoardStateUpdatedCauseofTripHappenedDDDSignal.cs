/*
 * Parameterless signal; UpdateObstacsCofTripCommand reruns its update check whenever it fires.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class BoardStateUpdatedCauseofTripHappenedDDDSignal : Signal {
}
