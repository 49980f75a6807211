/*
 * Drives one exact-number sub-goal view from two signals. Visual target initialization makes the
 * view enter the scene. The achieved signal shows the reached state only on the view whose
 * parameter matches the one dispatched. OnRegister initializes the view and subscribes, and
 * OnRemove unsubscribes both handlers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class TripExactlyThisNumberMediator : Mediator {
    [Inject]
    public TripExactlyThisNumberView tripExactlyThisNumberView {
        get; set;
    }

    public TripExactlyThisNumberMediator() {
    }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal {
        get;
        set;
    }

    [Inject]
    public TripExactlyThisNumberAchievedDDDSignal tripExactlyThisNumberAchievedDddSignal {
        get;
        set;
    }

    public override void OnRegister() {
        tripExactlyThisNumberView.Init();
        initializeTargetsVisuallyDDDSignal.AddListener(EnterInScene);
        tripExactlyThisNumberAchievedDddSignal.AddListener(TargetReached);

    }

    public override void OnRemove() {
        initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene);
        tripExactlyThisNumberAchievedDddSignal.RemoveListener(TargetReached);
    }

    private void EnterInScene() {
        tripExactlyThisNumberView.EnterInScene();
    }

    private void TargetReached(INumberTripTargetParam tripParam) {
        // One dispatch names one sub-goal, so this comparison keeps the other exact-number views
        // unchanged.
        if (tripExactlyThisNumberView.TargetParam.Equals(tripParam)) {
            tripExactlyThisNumberView.TargetReached();
        }
    }
}
