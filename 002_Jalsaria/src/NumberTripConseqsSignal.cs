/*
 * Carries a TripInfoTO; RunTripsOnBoardCommand dispatches it with the before-snapshot of a number
 * trip.
 */
using strange.extensions.signal.impl;

public class NumberTripConseqsSignal : Signal<TripInfoTO>{

}
