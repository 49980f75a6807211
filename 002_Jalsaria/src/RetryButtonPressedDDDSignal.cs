/*
 * Parameterless signal; dispatching it passes no values to listeners.
 */
using strange.extensions.signal.impl;

public class RetryButtonPressedDDDSignal : Signal { }
