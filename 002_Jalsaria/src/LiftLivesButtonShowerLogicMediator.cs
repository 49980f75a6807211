/*
 * Mediator that first sets the lift-lives button's visibility from the model, then hides the
 * button whenever `LiftLivesPurchasedDDDSignal` fires. The listener is removed in `OnRemove`, so
 * the signal stops calling into a removed view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class LiftLivesButtonShowerLogicMediator : Mediator {

	[Inject]
    public LiftLivesButtonShowerLogicView LiftLivesButtonShowerLogicView { get; set; }

	[Inject]
	public LiftLivesPurchasedDDDSignal liftLivesPurchasedDddSignal { get; set; }

	public override void OnRegister() {
        LiftLivesButtonShowerLogicView.init();

		liftLivesPurchasedDddSignal.AddListener(DisableLiftLivesButton);
	}

	public override void OnRemove() {
		liftLivesPurchasedDddSignal.RemoveListener(DisableLiftLivesButton);
	}

	private void DisableLiftLivesButton() {
        LiftLivesButtonShowerLogicView.DisableLiftLivesButton();
    }

}
