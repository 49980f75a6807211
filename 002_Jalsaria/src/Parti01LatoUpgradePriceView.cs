/*
 * Shows the upgrade's next price through a `QuantityIntTextUpdater` on the same object.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class Parti01LatoUpgradePriceView : View {

    [Inject]
    public IParti01LatoUpgradeSTIT parti01LatoUpgradeSTIT { get; set; }

    private QuantityIntTextUpdater quantityIntTextUpdater;

    public void init() {
        quantityIntTextUpdater = GetComponent<QuantityIntTextUpdater>() as QuantityIntTextUpdater;

        // The updater is prepared before the first price is written.
        quantityIntTextUpdater.initializator();

        setPrice();
    }

    public void setPrice() {
        // At the maximum level the text shows 0, because there is no further price.
        if (!parti01LatoUpgradeSTIT.isPowerAtMaxLevel()) {
            quantityIntTextUpdater.updateVisualTextQuantity(parti01LatoUpgradeSTIT.GetPrice());
        } else {
            quantityIntTextUpdater.updateVisualTextQuantity(0);
        }
    }

}
