/*
 * Strange signal with a single int payload, such as a level number.
 */
using strange.extensions.signal.impl;

public class CollectGiftOnSerpeSignal : Signal<int>
{
}
