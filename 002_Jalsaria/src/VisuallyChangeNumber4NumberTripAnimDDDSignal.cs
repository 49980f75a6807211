/*
 * Carries the new gate number for the number trip jump to the gate mediator.
 */
using strange.extensions.signal.impl;

public class VisuallyChangeNumber4NumberTripAnimDDDSignal : Signal<int>
{
}
