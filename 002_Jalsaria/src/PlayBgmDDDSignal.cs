/*
 * StrangeIoC signal dispatched with a single string argument.
 */
using strange.extensions.signal.impl;

public class PlayBgmDDDSignal : Signal<string>
{
    public PlayBgmDDDSignal()
    {
    }
}
