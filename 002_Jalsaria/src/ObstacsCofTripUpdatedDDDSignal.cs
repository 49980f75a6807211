/*
 * Parameterless signal UpdateObstacsCofTripCommand dispatches when its trip-obstacle wall
 * completes.
 */
using strange.extensions.signal.impl;

public class ObstacsCofTripUpdatedDDDSignal : Signal {
}
