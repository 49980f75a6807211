/*
 * Parameterless signal dispatched when StarsState records star two.
 */
using strange.extensions.signal.impl;

public class Star2AchievedDDDSignal : Signal {
}
