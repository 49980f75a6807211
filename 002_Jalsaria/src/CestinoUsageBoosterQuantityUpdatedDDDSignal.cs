/*
 * Carries one int, which the Cestino mediator passes on as the new quantity.
 */
using strange.extensions.signal.impl;

public class CestinoUsageBoosterQuantityUpdatedDDDSignal : Signal<int>
{
}
