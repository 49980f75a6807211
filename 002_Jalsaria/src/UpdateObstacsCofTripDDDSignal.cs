/*
 * Parameterless signal UpdateObstacsCofTripCommand dispatches before waiting on its trip wall.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class UpdateObstacsCofTripDDDSignal : Signal {
}
