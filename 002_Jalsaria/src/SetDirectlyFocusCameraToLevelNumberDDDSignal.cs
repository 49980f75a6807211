/*
 * Signal whose only payload is an int level number.
 */
using strange.extensions.signal.impl;

public class SetDirectlyFocusCameraToLevelNumberDDDSignal : Signal<int> { }
