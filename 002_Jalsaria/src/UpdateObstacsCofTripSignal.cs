/*
 * Parameterless signal injected into TripRunnerView as updateObstacsCofTripSignal.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

public class UpdateObstacsCofTripSignal : Signal {
}
