/*
 * Timer signals: one carries the remaining TimeSpan, the other has no payload.
 */
using strange.extensions.signal.impl;

public class OneSecondElapsedDDDSignal : Signal<System.TimeSpan> {}

public class TimeIncreasedDDDSignal : Signal {}
