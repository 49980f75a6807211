/*
 * Buy button: a tap dispatches the purchase signal with the injected lift-lives item, and
 * `getSTIT` returns that same item.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LiftLivesLifetimeBuyButtonView : View, IButton, IBuySTITButton {

    [Inject]
    public ILiftLivesSTIT maxLivesSTIT { get; set; }
    
    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }
    
	public IPurchasable getSTIT() {
		return maxLivesSTIT;
	}

	public void onTap() {        
        purchaseSTITSignal.Dispatch(maxLivesSTIT);
	}
}
