/*
 * Upgrade button. When the power is already at its maximum level, a tap resets the model's power
 * level instead of buying. Otherwise the tap dispatches the purchase signal with the upgrade item.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class Parti02LatoUpgradeBuyButtonView : View, IButton, IBuySTITButton {

    [Inject]
    public IParti02LatoUpgradeSTIT parti02LatoUpgradeSTIT { get; set; }

    [Inject]
    public Parti02LatoLevelPowerIncreasedDDDSignal parti02LatoLevelPowerIncreasedDDDSignal { get; set; }

    [Inject]
    public IParti02LatoUpgradeModel parti02LatoUpgradeModel { get; set; }
      
    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }

    public IPurchasable getSTIT() {
        return parti02LatoUpgradeSTIT;
    }

    public void onTap() {
        if (parti02LatoUpgradeSTIT.isPowerAtMaxLevel()) {
            parti02LatoUpgradeModel.resetPowerLevel();
        } else {
            purchaseSTITSignal.Dispatch(parti02LatoUpgradeSTIT);
        }
    }
}
