/*
 * Empty-payload signal type derived from strange's parameterless Signal.
 */
using strange.extensions.signal.impl;

public class FbLoginStartedDDDSignal : Signal { }
