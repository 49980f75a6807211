/*
 * A signal carrying an int diamond quantity; the diamonds quantity mediator shows each value it
 * receives.
 */
using strange.extensions.signal.impl;

public class DiamondsQuantityUpdatedDDDSignal : Signal<int>
{
    
}
