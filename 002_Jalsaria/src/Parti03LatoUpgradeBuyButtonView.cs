/*
 * A tap below max level sends the part-03 upgrade through PurchaseSTITSignal. At max level the tap
 * resets the model to 0 instead, and that reset dispatches the level signal, so the bar and price
 * views refresh. getSTIT exposes the upgrade as IPurchasable.
 */
using strange.extensions.mediation.impl;

    public class Parti03LatoUpgradeBuyButtonView : View, IButton,IBuySTITButton
    {
        #region INJECTS
		[Inject]
		public IParti03LatoUpgradeSTIT parti03LatoUpgradeSTIT{ get; set; }
		[Inject]
		public Parti03LatoLevelPowerIncreasedDDDSignal parti03LatoLevelPowerIncreasedDDDSignal{ get; set; }
		[Inject]
		public IParti03LatoUpgradeModel parti03LatoUpgradeModel{ get; set; }
		[Inject]
		public PurchaseSTITSignal purchaseSTITSignal{ get; set; }
        #endregion

		public IPurchasable getSTIT ()
		{
			return parti03LatoUpgradeSTIT;
		}

		public void onTap()
		{
			if (parti03LatoUpgradeSTIT.isPowerAtMaxLevel()) {
				parti03LatoUpgradeModel.resetPowerLevel();
			} else {
				purchaseSTITSignal.Dispatch (parti03LatoUpgradeSTIT);
			}
		}
	}
