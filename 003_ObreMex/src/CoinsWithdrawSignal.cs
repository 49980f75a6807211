/*
 * A signal carrying the int amount that the withdraw coins button dispatches.
 */
using strange.extensions.signal.impl;

public class CoinsWithdrawSignal : Signal<int>
{
    
}
