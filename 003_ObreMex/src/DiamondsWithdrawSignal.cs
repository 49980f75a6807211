/*
 * A signal carrying the int amount that the withdraw diamonds button dispatches.
 */
using strange.extensions.signal.impl;

public class DiamondsWithdrawSignal : Signal<int>
{
    
}
