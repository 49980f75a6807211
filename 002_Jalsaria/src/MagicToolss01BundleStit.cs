/*
 * Bundle item. Purchase adds 10 paintbrushes and 10 dice to their models and then withdraws 50
 * coins; gift adds the same amounts without charging.
 */
using UnityEngine;
using strange.extensions.injector.api;

public class MagicToolss01BundleStit : IPurchasable, IGiftable, IBundleSTIT, IMagicToolss01BundleSTIT {
	private int paintbrushQuantityGood = 10;
	private int diceQuantityGood = 10;
	
	private int bundlePrice = 50;

	public MagicToolss01BundleStit() {
	}

	public IDStit GetID() {
		return IDStit.MAGIC_TOOLSS01_BUNDLE;
	}

	public void Purchase() {
		// Each increase is its own model write. Listeners therefore see the paintbrush update
		// before the dice update, and both updates happen before the coins are withdrawn.
		mtPaintbrushModel.IncreaseBoosterQuantity(paintbrushQuantityGood);
		mtDiceModel.IncreaseBoosterQuantity(diceQuantityGood);

		bundleCurrency.Withdraw(bundlePrice);
	}

	public void Gift() {
		mtPaintbrushModel.IncreaseBoosterQuantity(paintbrushQuantityGood);
		mtDiceModel.IncreaseBoosterQuantity(diceQuantityGood);
	}
		
	public IVirtualCurrency GetCurrencyModel() {
		return bundleCurrency;
	}

	public int GetPrice() {
		return bundlePrice;
	}

	[Inject]
	public IPaintbrushModel mtPaintbrushModel { get; set; }

	[Inject]
	public IDiceModel mtDiceModel { get; set; }

	[Inject]
	public ICoinsModel bundleCurrency { get; set; }
}
