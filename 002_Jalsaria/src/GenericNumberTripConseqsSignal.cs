/*
 * Carries a TripInfoTO; RunTripsOnBoardCommand dispatches it for number and combined trips before
 * scoring.
 */
using strange.extensions.signal.impl;

public class GenericNumberTripConseqsSignal : Signal<TripInfoTO>{

}
