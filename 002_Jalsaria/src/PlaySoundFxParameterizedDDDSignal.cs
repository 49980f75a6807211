/*
 * StrangeIoC signal carrying a string and a SoundParameters instance.
 */
using strange.extensions.signal.impl;

public class PlaySoundFxParameterizedDDDSignal : Signal<string, SoundParameters>
{
    public PlaySoundFxParameterizedDDDSignal()
    {
    }
}
