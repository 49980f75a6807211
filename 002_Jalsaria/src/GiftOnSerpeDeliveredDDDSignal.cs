/*
 * Carries the level number whose gift has just been delivered.
 */
using strange.extensions.signal.impl;

public class GiftOnSerpeDeliveredDDDSignal : Signal<int>
{
}
