/*
 * Carries the after-snapshot TripInfoTO; RunTripsOnBoardCommand dispatches it for each color trip.
 */
using strange.extensions.signal.impl;

public class ThisIsColorTripDDDSignal : Signal<TripInfoTO> {

}
