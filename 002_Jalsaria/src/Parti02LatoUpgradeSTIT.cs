/*
 * Upgrade item whose `PostConstruct` sets its per-level prices to 14, 15 and 16, uses coins as
 * currency, and links it to its model and id.
 */
using strange.extensions.injector.api;

public class Parti02LatoUpgradeSTIT : BaseUpgradeSTIT, IPurchasable, IGiftable, IUpgradesSTIT, IParti02LatoUpgradeSTIT
{
	/// <summary>
	/// Runs after injection, because it copies the injected currency and model into base fields.
	/// </summary>
	[PostConstruct]
	public void postCostruct() {
		levelUpgradesPrices = new int[] { 14, 15, 16 };
        baseCurrencyModel = currencyModel;
        upgradeModel = parti02LatoUpgradeModel;
        idStit = IDStit.STIT_PARTI02_LATO_UPGRADE;
	}

	[Inject]
	public IParti02LatoUpgradeModel parti02LatoUpgradeModel { get; set; }

	[Inject]
	public ICoinsModel currencyModel { get; set; }
}
