/*
 * Parameterless signal; unlike SwapModeOnSignal it carries no box id.
 */
using strange.extensions.signal.impl;

public class SwapModeOnDDDSignal : Signal { }
