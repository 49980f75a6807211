using System;

	/// <summary>
	/// Shared price and level logic; subclasses must fill the four fields, and the prices array
	/// length sets the max level.
	/// </summary>
	public class BaseUpgradeSTIT : IPurchasable, IGiftable, IUpgradesSTIT, ISTIT
    {
		protected int[] levelUpgradesPrices;
		protected IVirtualCurrency baseCurrencyModel;
		protected IUpgrade upgradeModel;
		protected IDStit idStit;
    
		public int getLevelPower(){
			return upgradeModel.getPowerLevel();
		}

		public bool isPowerAtMaxLevel(){
			return getLevelPower() == levelUpgradesPrices.Length;
		}

		/// <summary>
		/// Price is read before the level rises; at max level the index equals the length and
		/// throws.
		/// </summary>
		public void Purchase ()
		{
			int currentPrice = levelUpgradesPrices[upgradeModel.getPowerLevel()];
			baseCurrencyModel.Withdraw(currentPrice);
			upgradeModel.increasePowerLevel();
		}

		/// <summary>
		/// Raises the level with no charge and no max-level check.
		/// </summary>
		public void Gift ()
		{
			upgradeModel.increasePowerLevel();
		}

		public IVirtualCurrency GetCurrencyModel ()
		{
			return baseCurrencyModel;
		}

		public int GetPrice ()
		{
			return levelUpgradesPrices[upgradeModel.getPowerLevel()];
		}

		public IDStit GetID ()
		{
			return idStit;
		}
    }
