/*
 * On a tap, sends the injected ICestinoUsage05BoosterSTIT offer through purchaseSTITSignal.
 * getSTIT returns that same object.
 */
using strange.extensions.mediation.impl;

public class BuyCestinoUsageBoosterButtonView : View, IButton, IBuySTITButton
{
    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }
    
    [Inject]
    public ICestinoUsage05BoosterSTIT CestinoUsage05BoosterStit { get; set; }
    
    public IPurchasable getSTIT()
    {
        return CestinoUsage05BoosterStit;
    }

    public void onTap()
    {
        purchaseSTITSignal.Dispatch(CestinoUsage05BoosterStit);
    }
}
