/*
 * Mediator that first shows an empty power bar, then redraws the bar with each level value carried
 * by `Parti02LatoLevelPowerIncreasedDDDSignal`. The listener is removed in `OnRemove`.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class Parti02LatoLevelBarMediator : Mediator {

    [Inject]
    public Parti02LatoLevelBarView parti02LatoLevelBarView { get; set; }

    [Inject]
    public Parti02LatoLevelPowerIncreasedDDDSignal parti02LatoLevelPowerIncreasedDDDSignal { get; set; }

    public override void OnRegister() {
        parti02LatoLevelBarView.init();

        parti02LatoLevelPowerIncreasedDDDSignal.AddListener(onLevelPowerIncreased);
    }

    public override void OnRemove() {
        parti02LatoLevelPowerIncreasedDDDSignal.RemoveListener(onLevelPowerIncreased);
    }

    private void onLevelPowerIncreased(int currentLevelPower) {
        parti02LatoLevelBarView.setLevelPowerBar(currentLevelPower);
    }
}
