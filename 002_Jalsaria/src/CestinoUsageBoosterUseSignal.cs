/*
 * A signal with no parameters, dispatched by the cestino use button's onTap.
 */
using strange.extensions.signal.impl;

public class CestinoUsageBoosterUseSignal : Signal
{
}
