/*
 * Signal carrying a completed trip's info for the at-least-this-number update.
 */
using strange.extensions.signal.impl;

public class TripAtLeastThisNumberTargetUpdaterSignal : Signal<TripInfoTO> {}
