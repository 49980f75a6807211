/*
 * Parameterless signal dispatched with the number change of the number trip jump.
 */
using strange.extensions.signal.impl;

public class PlayJumpinoSoundDDDSignal : Signal
{
}
