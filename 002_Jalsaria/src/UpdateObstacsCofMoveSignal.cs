/*
 * Parameterless signal TripRunnerView dispatches in ViaPrimaPassata alongside the trip check.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class UpdateObstacsCofMoveSignal : Signal {
}
