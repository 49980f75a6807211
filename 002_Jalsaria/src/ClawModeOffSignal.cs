/*
 * Parameterless signal that ClawView dispatches after the claw has moved a nume.
 */
using strange.extensions.signal.impl;

public class ClawModeOffSignal : Signal { }
