/*
 * Signal carrying an int, which PrimeTrisCheckerCommand sets to the side's shared number.
 */
using strange.extensions.signal.impl;

public class PrimeTrisHappenedSignal : Signal <int>{}
