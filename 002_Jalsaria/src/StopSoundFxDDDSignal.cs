/*
 * StrangeIoC signal dispatched with a single string argument.
 */
using strange.extensions.signal.impl;

public class StopSoundFxDDDSignal : Signal<string>
{
    public StopSoundFxDDDSignal()
    {
    }
}
