/*
 * Carries the after-snapshot TripInfoTO; RunTripsOnBoardCommand dispatches it for each combined
 * trip.
 */
using strange.extensions.signal.impl;

public class ThisIsCNTDDDSignal : Signal<TripInfoTO> {

}
