/*
 * Declares a strange signal type whose single payload is an int.
 */
using strange.extensions.signal.impl;

public class MovePinToNextLevelPositionDDDSignal : Signal<int> { }
