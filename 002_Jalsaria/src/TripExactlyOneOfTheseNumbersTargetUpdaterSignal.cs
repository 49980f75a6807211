/*
 * Signal carrying a completed trip's info for the exactly-one-of-these-numbers update.
 */
using strange.extensions.signal.impl;

public class TripExactlyOneOfTheseNumbersTargetUpdaterSignal : Signal<TripInfoTO> {}
