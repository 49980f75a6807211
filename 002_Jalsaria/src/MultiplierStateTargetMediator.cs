/*
 * Drives one multiplier sub-goal view from two signals. Visual target initialization makes the
 * view enter the scene. The achieved signal marks it reached only when the dispatched parameter
 * Equals the view's own. OnRegister initializes the view and subscribes, and OnRemove unsubscribes
 * both handlers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class MultiplierStateTargetMediator : Mediator {
    [Inject]
    public MultiplierStateTargetView multiplierStateTargetView {
        get; set;
    }

    public MultiplierStateTargetMediator() {
    }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal {
        get;
        set;
    }

    [Inject]
    public MultiplierTargetAchievedDDDSignal multiplierTargetAchievedDddSignal {
        get;
        set;
    }

    public override void OnRegister() {
        multiplierStateTargetView.Init();
        initializeTargetsVisuallyDDDSignal.AddListener(EnterInScene);
        multiplierTargetAchievedDddSignal.AddListener(TargetReached);

    }

    public override void OnRemove() {
        initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene);
        multiplierTargetAchievedDddSignal.RemoveListener(TargetReached);
    }

    private void EnterInScene() {
        multiplierStateTargetView.EnterInScene();
    }

    private void TargetReached(IMultiplierTargetParam param) {
        // The signal carries one sub-goal per dispatch, so this comparison decides whether this
        // particular view reacts.
        if (multiplierStateTargetView.targetParam.Equals(param)) {
            multiplierStateTargetView.TargetReached();
        }
    }
}
