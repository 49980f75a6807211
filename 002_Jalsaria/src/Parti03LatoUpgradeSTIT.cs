    /// <summary>
    /// Part-03 upgrade priced 17, 18 and 19 coins at levels 0 to 2, so its max level is 3;
    /// PostConstruct fills the four base fields.
    /// </summary>
    public class Parti03LatoUpgradeSTIT : BaseUpgradeSTIT, IParti03LatoUpgradeSTIT
    {

		[Inject]
		public IParti03LatoUpgradeModel parti03LatoUpgradeModel{ get; set; }

		[Inject]
		public ICoinsModel currencyModel{ get; set; }

		[PostConstruct]
		public void postCostruct(){
			levelUpgradesPrices = new int[]{17,18,19};
			baseCurrencyModel = currencyModel;
			upgradeModel = parti03LatoUpgradeModel;
			idStit = IDStit.STIT_PARTI03_LATO_UPGRADE;
		}
    }
