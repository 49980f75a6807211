/*
 * A signal carrying the int amount that the deposit coins button dispatches.
 */
using strange.extensions.signal.impl;

public class CoinsDepositSignal : Signal<int>
{
    
}
