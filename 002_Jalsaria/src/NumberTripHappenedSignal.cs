/*
 * Carries an int; RunTripsOnBoardCommand's listener records it as the trip number.
 */
using strange.extensions.signal.impl;

public class NumberTripHappenedSignal : Signal<int> { }
