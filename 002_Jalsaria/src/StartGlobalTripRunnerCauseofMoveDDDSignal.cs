/*
 * Parameterless signal that makes TripRunnerMediator start the first trip pass.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class StartGlobalTripRunnerCauseofMoveDDDSignal : Signal {
}
