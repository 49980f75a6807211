/*
 * StrangeIoC signal without arguments that BgmChangeVolumeActiveStateCommand sends on switching
 * BGM off.
 */
using strange.extensions.signal.impl;

public class StopCurrentBgmDDDSignal : Signal
{
    public StopCurrentBgmDDDSignal()
    {
    }
}
