/*
 * Carries a TripInfoTO; RunTripsOnBoardCommand dispatches it with the before-snapshot of a
 * combined trip.
 */
using strange.extensions.signal.impl;

public class CNTConseqsSignal : Signal<TripInfoTO>{

}
