/*
 * Mediator that initializes the price view and refreshes the shown price each time the power level
 * signal fires. The level value itself is ignored, because the view reads the item directly. The
 * listener is removed in `OnRemove`.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class Parti01LatoUpgradePriceMediator : Mediator {

	[Inject]
    public Parti01LatoUpgradePriceView parti01LatoUpgradePriceView { get; set; }

	[Inject]
	public Parti01LatoLevelPowerIncreasedDDDSignal parti01LatoLevelPowerIncreasedDDD { get; set; }

	public override void OnRegister() {
        parti01LatoUpgradePriceView.init();

		parti01LatoLevelPowerIncreasedDDD.AddListener(parti01LatoLevelPowerIncreased);
	}

	public override void OnRemove() {
		parti01LatoLevelPowerIncreasedDDD.RemoveListener(parti01LatoLevelPowerIncreased);
	}

	private void parti01LatoLevelPowerIncreased(int currentLevelPower) {
        parti01LatoUpgradePriceView.setPrice();
	}

}
