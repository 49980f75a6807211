/*
 * Booster item that can be bought or gifted. Buying adds `quantityGood` to the booster model,
 * withdraws `price` from the currency model and logs "Stit bought". Gifting only adds the quantity
 * and logs "Stit gifted". The constructor sets nothing, so a subclass must assign the model,
 * currency, quantity, price and id before `Purchase` or `Gift` is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseBoosterSTIT : IPurchasable, IGiftable, ISingleUseSTIT {
	protected IBoosterModel boosterModel;
	protected int quantityGood;

	protected IVirtualCurrency currencyModel;
	protected int price;

    protected IDStit idStit;

	public BaseBoosterSTIT() {
	}

	public IDStit GetID() {
		return idStit;
	}

	public void Purchase() {		
		// The booster count is raised before the currency is withdrawn.
		boosterModel.IncreaseBoosterQuantity(quantityGood);
		currencyModel.Withdraw(price);
		TrackPurchase();
	}

	public void Gift() {
		boosterModel.IncreaseBoosterQuantity(quantityGood);
		TrackGift();
	}

	public IVirtualCurrency GetCurrencyModel() {
		return currencyModel;
	}

	public int GetPrice() {
		return price;
	}

	private void TrackPurchase() {
		// The event records the item id, quantity, currency and price, each as a string.
		Dictionary<string, string> trackingPropertiesForThisEvent = new Dictionary<string, string>();

		trackingPropertiesForThisEvent.Add("Stit", idStit.ToString());
		trackingPropertiesForThisEvent.Add("Quantity", quantityGood.ToString());
		trackingPropertiesForThisEvent.Add("Currency", GetCurrencyModel().GetCurrency().ToString());
		trackingPropertiesForThisEvent.Add("Price", price.ToString());

        TrackingManager.LogEventWithParams("Stit bought", trackingPropertiesForThisEvent);
	}

	private void TrackGift() {
		// The gift event has no currency or price, because nothing is charged.
		Dictionary<string, string> trackingPropertiesForThisEvent = new Dictionary<string, string>();

		trackingPropertiesForThisEvent.Add("Stit", idStit.ToString());
		trackingPropertiesForThisEvent.Add("Quantity", quantityGood.ToString());

		TrackingManager.LogEventWithParams("Stit gifted", trackingPropertiesForThisEvent);

	}
}
