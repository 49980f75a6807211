/*
 * Parameterless signal; it carries no box id, unlike SwapModeOnSignal.
 */
using strange.extensions.signal.impl;

public class SwapModeOffSignal : Signal { }
