/*
 * Carries a TripInfoTO; RunTripsOnBoardCommand dispatches it for color and combined trips before
 * scoring.
 */
using strange.extensions.signal.impl;

public class GenericColorTripConseqsSignal : Signal<TripInfoTO>{

}
