/*
 * StrangeIoC signal without arguments, dispatched by the BGM volume button.
 */
using strange.extensions.signal.impl;

public class BgmChangeVolumeActiveStateSignal : Signal
{
    public BgmChangeVolumeActiveStateSignal()
    {
    }
}
