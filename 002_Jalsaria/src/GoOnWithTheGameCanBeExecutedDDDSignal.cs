/*
 * Parameterless signal TripRunnerView dispatches last, after resetting its state, when a trip run
 * ends.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class GoOnWithTheGameCanBeExecutedDDDSignal : Signal {
}
