/*
 * Parameterless signal dispatched by the panel view when the spin button is tapped.
 */
using strange.extensions.signal.impl;

public class SpinWheelDCDSignal : Signal
{
}
