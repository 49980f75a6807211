/*
 * Carries a TripInfoTO; RunTripsOnBoardCommand dispatches it with the before-snapshot of a color
 * trip.
 */
using strange.extensions.signal.impl;

public class ColorTripConseqsSignal : Signal<TripInfoTO>{

}
