/*
 * Parameterless signal that ClawView dispatches when it makes the collided nume draggable.
 */
using strange.extensions.signal.impl;

public class ClawModeOnDCDSignal : Signal { }
