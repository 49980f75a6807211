/*
 * A signal carrying an int coin quantity; the coins quantity mediator shows each value it
 * receives.
 */
using strange.extensions.signal.impl;

public class CoinsQuantityUpdatedDDDSignal : Signal<int>
{
    
}
