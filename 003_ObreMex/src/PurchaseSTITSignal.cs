/*
 * A signal carrying an item to purchase, which the purchaser mediator passes to the view.
 */
using strange.extensions.signal.impl;

public class PurchaseSTITSignal : Signal<IPurchasable>
{
    
}
