/*
 * Carries each new number of the counting jump to the gate mediator.
 */
using strange.extensions.signal.impl;

public class VisuallyChangeNumberCNTAnimDDDSignal : Signal<int>
{
}
