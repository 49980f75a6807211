/*
 * Parameterless signal dispatched when StarsState records star one.
 */
using strange.extensions.signal.impl;

public class Star1AchievedDDDSignal : Signal {
}
