/*
 * Carries a side index; RunTripsOnBoardCommand dispatches it once per trip, after the
 * type-specific consequences.
 */
using strange.extensions.signal.impl;

public class GenericTripConseqsSignal : Signal <int>{
}
