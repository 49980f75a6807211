/*
 * StrangeIoC signal without arguments that BgmChangeVolumeActiveStateCommand sends on switching
 * BGM on.
 */
using strange.extensions.signal.impl;

public class ResumeCurrentBgmDDDSignal : Signal
{
    public ResumeCurrentBgmDDDSignal()
    {
    }
}
