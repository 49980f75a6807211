/*
 * Upgrade item whose `PostConstruct` sets its per-level prices to 11, 12 and 13, uses coins as
 * currency, and links it to its model and id.
 */
using strange.extensions.injector.api;

public class Parti01LatoUpgradeSTIT : BaseUpgradeSTIT, IPurchasable, IGiftable, IUpgradesSTIT, IParti01LatoUpgradeSTIT
{
	/// <summary>
	/// Runs after injection, because it copies the injected currency and model into base fields.
	/// </summary>
	[PostConstruct]
	public void postCostruct() {
		levelUpgradesPrices = new int[] { 11, 12, 13 };
        baseCurrencyModel = currencyModel;
        upgradeModel = parti01LatoUpgradeModel;
        idStit = IDStit.STIT_PARTI01_LATO_UPGRADE;
	}

	[Inject]
	public IParti01LatoUpgradeModel parti01LatoUpgradeModel { get; set; }

	[Inject]
	public ICoinsModel currencyModel { get; set; }
}
