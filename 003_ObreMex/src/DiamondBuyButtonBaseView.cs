/*
 * A buy button that sends a purchase signal for its product ID when tapped. It shows that
 * product's store price in a child Text.
 */
using strange.extensions.mediation.impl;

using UnityEngine;
using UnityEngine.UI;


public class DiamondBuyButtonBaseView : View, IButton {

	/// <summary>
	/// Subclasses must set this; the base class never assigns it.
	/// </summary>
	protected IAPPinID 	iappInIDToPurchase;

	private Text 		priceText;


	[Inject] public PurchaseIAPPSignal 				purchaseIAPPSignal 				{ get; set; }
	[Inject] public RequestDataFromStoreDDDSignal 	requestDataFromStoreDDDSignal 	{ get; set; }
	
	protected override void Awake() {
		base.Awake();
		priceText =  gameObject.GetComponentInChildren<Text>();
	}

	#region IButton
	
	public void onTap() {
		// uno che ci sta sopra con Tap, manda un signal col proprio gift
		purchaseIAPPSignal.Dispatch(iappInIDToPurchase );
	}
	
	#endregion IButton
	
	
	/// <summary>
	/// Looking up an ID that is missing from IAPPInfoTable throws. The Text is fetched again if
	/// Awake has not run yet.
	/// </summary>
	public void SetPrice() {
		IAPPextData tierdData = IAPPSettingsBij.GetIAPPextData(iappInIDToPurchase);
		
		if (priceText == null) {
			priceText =  gameObject.GetComponentInChildren<Text>();
		}
		
		this.priceText.text = tierdData.FormattedPrice;
	}
}
