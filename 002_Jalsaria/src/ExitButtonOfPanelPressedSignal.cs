/*
 * StrangeIoC signal that carries no arguments when dispatched.
 */
using strange.extensions.signal.impl;

public class ExitButtonOfPanelPressedSignal : Signal
{
    public ExitButtonOfPanelPressedSignal()
    {
    }
}
