/*
 * Strange mediator for SpecificMrBeenEvilAnimatorBijectorView. Registration calls the view's empty
 * init, and removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecificMrBeenEvilAnimatorBijectorMediator : Mediator {
    [Inject]
    public SpecificMrBeenEvilAnimatorBijectorView specificMrBeenEvilAnimatorBijectorView { get; set; }

    public override void OnRegister() {
        specificMrBeenEvilAnimatorBijectorView.init();
    }

    public override void OnRemove() {}
}
