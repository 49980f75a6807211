/*
 * Carries one int, which the Guanto mediator passes on as the new quantity.
 */
using strange.extensions.signal.impl;

public class GuantoUsageBoosterQuantityUpdatedDDDSignal : Signal<int>
{
}
