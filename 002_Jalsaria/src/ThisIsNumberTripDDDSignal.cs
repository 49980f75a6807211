/*
 * Carries the after-snapshot TripInfoTO; RunTripsOnBoardCommand dispatches it for each number
 * trip.
 */
using strange.extensions.signal.impl;

public class ThisIsNumberTripDDDSignal : Signal<TripInfoTO> {

}
