/*
 * Strange mediator for SpecificMoonieManKindlyAnimatorBijectorView. Registration calls the view's
 * empty init, and removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecificMoonieManKindlyAnimatorBijectorMediator : Mediator {
    [Inject]
    public SpecificMoonieManKindlyAnimatorBijectorView specificMoonieManKindlyAnimatorBijectorView { get; set; }

    public override void OnRegister() {
        specificMoonieManKindlyAnimatorBijectorView.init();
    }

    public override void OnRemove() {}
}
