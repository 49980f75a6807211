/*
 * No-argument signal that the sound-effect bar mediator dispatches to request its initial state.
 */
using strange.extensions.signal.impl;

public class InitializeSoundFxToggleStateSignal : Signal
{
    public InitializeSoundFxToggleStateSignal()
    {
    }
}
