/*
 * A signal carrying an item to gift, which the purchaser mediator passes to the view.
 */
using strange.extensions.signal.impl;

public class GiftSTITDDDSignal : Signal<IGiftable>
{
    
}
