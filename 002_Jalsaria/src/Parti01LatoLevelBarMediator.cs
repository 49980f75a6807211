/*
 * Mediator that first shows an empty power bar, then redraws the bar with each level value carried
 * by `Parti01LatoLevelPowerIncreasedDDDSignal`. The listener is removed in `OnRemove`.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class Parti01LatoLevelBarMediator : Mediator {

	[Inject]
    public Parti01LatoLevelBarView parti01LatoLevelBarView { get; set; }

	[Inject]
	public Parti01LatoLevelPowerIncreasedDDDSignal parti01LatoLevelPowerIncreasedDDD { get; set; }

	public override void OnRegister() {
        parti01LatoLevelBarView.init();

		parti01LatoLevelPowerIncreasedDDD.AddListener(onLevelPowerIncreased);
	}

	public override void OnRemove() {
		parti01LatoLevelPowerIncreasedDDD.RemoveListener(onLevelPowerIncreased);
	}

	private void onLevelPowerIncreased(int currentLevelPower) {
        parti01LatoLevelBarView.setLevelPowerBar(currentLevelPower);
	}

}
