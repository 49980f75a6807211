/*
 * Connects ClawView to the command layer. Each time the claw collides with a box, it dispatches
 * ClawUseSignal with the move data and itself, so the command can call back useThePowerVisually or
 * backToParent.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class ClawMediator : Mediator {
    [Inject]
    public ClawView clawView { get; set; }

    [Inject]
    public ClawUseSignal moveNumeSignal { get; set; }

    public override void OnRegister() {
        clawView.init();
        clawView.commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
    }

    /// <summary>
    /// Removes the listener added in OnRegister so a removed mediator no longer dispatches.
    /// </summary>
    public override void OnRemove() {
        clawView.commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
    }

    private void tryToUseMagicBall() {
        moveNumeSignal.Dispatch(
            clawView.commonMtBehavior.movingMtTo,
            this
        );
    }

    public void useThePowerVisually() {
        clawView.makeItMovable();
    }

    public void backToParent() {
        clawView.commonMtBehavior.BackToParentPosition();
    }
}
