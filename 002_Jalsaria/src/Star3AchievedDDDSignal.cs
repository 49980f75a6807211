/*
 * Parameterless signal dispatched when StarsState records star three.
 */
using strange.extensions.signal.impl;

public class Star3AchievedDDDSignal : Signal {
}
