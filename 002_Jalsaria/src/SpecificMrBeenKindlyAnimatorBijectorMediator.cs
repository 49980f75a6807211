/*
 * Strange mediator for SpecificMrBeenKindlyAnimatorBijectorView. Registration calls the view's
 * empty init, and removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecificMrBeenKindlyAnimatorBijectorMediator : Mediator {
    [Inject]
    public SpecificMrBeenKindlyAnimatorBijectorView specificMrBeenKindlyAnimatorBijectorView { get; set; }

    public override void OnRegister() {
        specificMrBeenKindlyAnimatorBijectorView.init();
    }

    public override void OnRemove() {}
}
