/*
 * Button view that, on tap, dispatches PurchaseSTITSignal with the injected extra-time item;
 * getSTIT returns that same injected item.
 */
using UnityEngine;

public class BuyExtraTimeBoosterButtonView : strange.extensions.mediation.impl.View, IButton, IBuySTITButton
{
    [Inject] public PurchaseSTITSignal purchaseSTITSignal { get; set; }
	[Inject] public IExtraTimeBoosterSTIT ExtraTimeBoosterStit { get; set; }

    public IPurchasable getSTIT()
    {
		return ExtraTimeBoosterStit;
    }

    public void onTap()
    {
        purchaseSTITSignal.Dispatch(ExtraTimeBoosterStit);
    }
}
