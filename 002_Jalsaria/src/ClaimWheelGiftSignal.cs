/*
 * Signal carrying the IDWheelGift to claim; it has no members of its own.
 */
using strange.extensions.signal.impl;

public class ClaimWheelGiftSignal : Signal<IDWheelGift>
{
}
