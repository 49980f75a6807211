/*
 * Parameterless signal that LevelBootRoot dispatches after its context view is destroyed.
 */
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class GPWasDestroyedDDDSignal : Signal
{ }
