/*
 * Raised after the move-driven obstacle wall; advances TripRunnerView and
 * UpdateObstacsCofTripCommand.
 */
using strange.extensions.signal.impl;

public class ObstacsCofMoveUpdatedDDDSignal : Signal {
}
