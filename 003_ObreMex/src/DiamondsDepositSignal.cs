/*
 * A signal carrying the int amount that the deposit diamonds button dispatches.
 */
using strange.extensions.signal.impl;

public class DiamondsDepositSignal : Signal<int>
{
    
}
