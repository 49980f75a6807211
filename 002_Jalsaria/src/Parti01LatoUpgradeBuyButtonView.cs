/*
 * Upgrade button. When the power is already at its maximum level, a tap resets the model's power
 * level instead of buying. Otherwise the tap dispatches the purchase signal with the upgrade item.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class Parti01LatoUpgradeBuyButtonView : View, IButton, IBuySTITButton {

    [Inject]
    public IParti01LatoUpgradeSTIT parti01LatoUpgradeSTIT { get; set; }

	[Inject]
	public Parti01LatoLevelPowerIncreasedDDDSignal parti01LatoLevelPowerIncreasedDDD { get; set; }

	[Inject]
	public IParti01LatoUpgradeModel parti01LatoUpgradeModel { get; set; }
    
    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }

    public IPurchasable getSTIT() {
        return parti01LatoUpgradeSTIT;
    }

	public void onTap() {
        if (parti01LatoUpgradeSTIT.isPowerAtMaxLevel()) {
			parti01LatoUpgradeModel.resetPowerLevel();
        } else {
            purchaseSTITSignal.Dispatch(parti01LatoUpgradeSTIT);
        }
	}
}
