/*
 * Strange mediator for SpecificVampyManEvilAnimatorBijectorView. Registration calls the view's
 * empty init, and removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecificVampyManEvilAnimatorBijectorMediator : Mediator {
    [Inject]
    public SpecificVampyManEvilAnimatorBijectorView specificVampyManAnimatorBijectorView { get; set; }

    public override void OnRegister() {
        specificVampyManAnimatorBijectorView.init();
    }

    public override void OnRemove() {}
}
