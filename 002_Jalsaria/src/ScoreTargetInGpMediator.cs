/*
 * Wires ScoreTargetInGPView to two signals. On registration it calls Init and listens to
 * InitializeTargetsVisuallyDDDSignal to play the entrance and to TargetScoreAchievedDDDSignal to
 * play the reached animation. OnRemove detaches both listeners so the removed view is no longer
 * driven.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ScoreTargetInGpMediator : Mediator {
    [Inject]
    public ScoreTargetInGPView scoreTargetInGpView { get; set; }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal { get; set; }

    [Inject]
    public TargetScoreAchievedDDDSignal targetScoreAchievedDDDSignal { get; set; }

    public override void OnRegister() {
        scoreTargetInGpView.Init();
        initializeTargetsVisuallyDDDSignal.AddListener(EnterInScene);
        targetScoreAchievedDDDSignal.AddListener(TargetReached);
    }

    public override void OnRemove() {
        initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene);
        targetScoreAchievedDDDSignal.RemoveListener(TargetReached);
    }

    void EnterInScene() {
        scoreTargetInGpView.EnterInScene();
    }

    void TargetReached() {
        scoreTargetInGpView.TargetReached();
    }
}
