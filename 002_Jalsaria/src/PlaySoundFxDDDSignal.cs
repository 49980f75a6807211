/*
 * StrangeIoC signal dispatched with a single string argument.
 */
using strange.extensions.signal.impl;

public class PlaySoundFxDDDSignal : Signal<string>
{
    public PlaySoundFxDDDSignal()
    {
    }
}
