/*
 * Signal carrying the chosen gift from the spin command to the panel mediator.
 */
using strange.extensions.signal.impl;

public class WheelGiftChoosedDDDSignal : Signal<IDWheelGift>
{
}
