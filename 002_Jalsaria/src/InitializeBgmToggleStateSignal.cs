/*
 * No-argument signal that the BGM bar mediator dispatches to request its initial state.
 */
using strange.extensions.signal.impl;

public class InitializeBgmToggleStateSignal : Signal
{
    public InitializeBgmToggleStateSignal()
    {
    }
}
