/*
 * On a tap, sends the injected IGuantoUsage05BoosterSTIT offer through purchaseSTITSignal. getSTIT
 * returns that same object.
 */
using strange.extensions.mediation.impl;

public class BuyGuantoUsageBoosterButtonView : View, IButton, IBuySTITButton
{
    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }
    
    [Inject]
    public IGuantoUsage05BoosterSTIT guantoUsage05BoosterStit { get; set; }
    
    public IPurchasable getSTIT()
    {
        return guantoUsage05BoosterStit;
    }

    public void onTap()
    {
        purchaseSTITSignal.Dispatch(guantoUsage05BoosterStit);
    }
}
