/*
 * Strange mediator for SpecificVampyManKindlyAnimatorBijectorView. Registration calls the view's
 * empty init, and removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecificVampyManKindlyAnimatorBijectorMediator : Mediator {
    [Inject]
    public SpecificVampyManKindlyAnimatorBijectorView specificVampyManKindlyAnimatorBijectorView { get; set; }

    public override void OnRegister() {
        specificVampyManKindlyAnimatorBijectorView.init();
    }

    public override void OnRemove() {}
}
