/*
 * Parameterless signal with no payload; its type alone identifies it.
 */
using strange.extensions.signal.impl;

public class InitializeTargetsVisuallyDDDSignal : Signal
{

}
