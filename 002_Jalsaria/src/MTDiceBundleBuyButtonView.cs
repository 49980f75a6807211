/*
 * Buy button: a tap dispatches the purchase signal with the injected magic-tools bundle, and
 * `getSTIT` returns the same bundle.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MTDiceBundleBuyButtonView : View, IButton, IBuySTITButton {

    [Inject]
    public IMagicToolss01BundleSTIT magicToolss01BundleStit { get; set; }

    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }

    public IPurchasable getSTIT() {
		return magicToolss01BundleStit;
	}

	public void onTap() {
        purchaseSTITSignal.Dispatch(magicToolss01BundleStit);
	}
}
