/*
 * Carries a side index; RunTripsOnBoardCommand dispatches it for each full, unobstructed side.
 */
using strange.extensions.signal.impl;

public class CheckTripOnSideSignal : Signal<int> { }
