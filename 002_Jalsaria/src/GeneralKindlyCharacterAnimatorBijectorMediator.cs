/*
 * Bridges game signals to the kindly character's animator view. Each handler turns one signal into
 * a single view call, sometimes filtered by the signal's payload. OnRegister initializes the view
 * and then subscribes all nine handlers. OnRemove unsubscribes the same nine, so every AddListener
 * needs a matching RemoveListener, or the handler stays attached to its signal after the mediator
 * is removed.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

public class GeneralKindlyCharacterAnimatorBijectorMediator : Mediator {

    [Inject] public GeneralKindlyCharacterAnimatorBijectorView generalKindlyCharacterAnimatorBijectorView { get; set; }
    [Inject] public StartGameInfoPanelExitFromSceneDDDSignal startGameInfoPanelExitFromSceneDDDSignal { get; set; }
    [Inject] public FoxyBossAttackInGraphicNowDDDSignal foxyBossAttackInGraphicNowDddSignal { get; set; }
    [Inject] public FoxyBossHasFinishedAttackInGraphicsNowDDDSignal foxyBossHasFinishedAttackInGraphicsNowDDDSignal { get; set; }
    [Inject] public PlayerAFKdDDSignal playerAfkdDdSignal { get; set; }
    [Inject] public PlayerNotMoreAFKDDDSignal playerNotMoreAfkdddSignal { get; set; }
    [Inject] public ThisIsCNTDDDSignal thisIsCNTDDDSignal { get; set; }
    [Inject] public InternalAnimationStartedDDDSignal internalAnimationStartedDDDSignal { get; set; }
    [Inject] public InternalAnimationEndedDDDSignal internalAnimationEndedDDDSignal { get; set; }
    [Inject] public GPGoalAchievedConsequencesDCDSignal gpGoalAchievedConsequencesDCDSignal { get; set; }

    public override void OnRegister() {
        base.OnRegister();
        // Init runs before any listener is added, so the view is set up before the first signal
        // can reach it.
        generalKindlyCharacterAnimatorBijectorView.Init();
        startGameInfoPanelExitFromSceneDDDSignal.AddListener(OnVisuallyStartGP);
        internalAnimationStartedDDDSignal.AddListener(OnAnimStarted);
        internalAnimationEndedDDDSignal.AddListener(OnAnimEnded);
        thisIsCNTDDDSignal.AddListener(OnCNTHappened);
        foxyBossAttackInGraphicNowDddSignal.AddListener(OnFoxyBossAttack);
        foxyBossHasFinishedAttackInGraphicsNowDDDSignal.AddListener(OnFoxyBossAttackFinished);
        playerAfkdDdSignal.AddListener(OnPlayerAFK);
        playerNotMoreAfkdddSignal.AddListener(OnPlayerNotMoreAFK);
        gpGoalAchievedConsequencesDCDSignal.AddListener(OnGPGoalAchieved);
    }

    public override void OnRemove() {
        base.OnRemove();
        startGameInfoPanelExitFromSceneDDDSignal.RemoveListener(OnVisuallyStartGP);
        internalAnimationStartedDDDSignal.RemoveListener(OnAnimStarted);
        internalAnimationEndedDDDSignal.RemoveListener(OnAnimEnded);
        thisIsCNTDDDSignal.RemoveListener(OnCNTHappened);
        foxyBossAttackInGraphicNowDddSignal.RemoveListener(OnFoxyBossAttack);
        foxyBossHasFinishedAttackInGraphicsNowDDDSignal.RemoveListener(OnFoxyBossAttackFinished);
        playerAfkdDdSignal.RemoveListener(OnPlayerAFK);
        playerNotMoreAfkdddSignal.RemoveListener(OnPlayerNotMoreAFK);
        gpGoalAchievedConsequencesDCDSignal.RemoveListener(OnGPGoalAchieved);
    }

    private void OnVisuallyStartGP() {
        generalKindlyCharacterAnimatorBijectorView.LetsCharacterEntry();
    }

    /// <summary>
    /// Only records that a CNT happened; the TripInfoTO payload is not read. The view checks this
    /// flag when the collect and CNT animations start.
    /// </summary>
    private void OnCNTHappened(TripInfoTO t) {
        generalKindlyCharacterAnimatorBijectorView.OnCNT();
    }

    /// <summary>
    /// Only two animation IDs are handled and every other started animation is ignored. A1 passes
    /// its ID on to the view; A2 does not.
    /// </summary>
    private void OnAnimStarted(IDAnimations idAnimation) {
        if (idAnimation == IDAnimations.A2_COLLECT_EFFECT_ANIM) {
            generalKindlyCharacterAnimatorBijectorView.OnStartCollectEffect();
        }
        else if (idAnimation == IDAnimations.A1_CNT_CHANGE_NUMER_ANIM) {
            generalKindlyCharacterAnimatorBijectorView.OnStartCNT(idAnimation);
        }
    }

    /// <summary>
    /// Handles the end of the same two animations as OnAnimStarted; every other ended animation is
    /// ignored.
    /// </summary>
    private void OnAnimEnded(IDAnimations idAnimation) {
        if (idAnimation == IDAnimations.A2_COLLECT_EFFECT_ANIM) {
            generalKindlyCharacterAnimatorBijectorView.OnEndCollectEffect();
        }
        else if (idAnimation == IDAnimations.A1_CNT_CHANGE_NUMER_ANIM) {
            generalKindlyCharacterAnimatorBijectorView.OnEndCNT();
        }
    }

    /// <summary>
    /// The list of attack powers is not read. Any boss attack sends the character out of the scene
    /// until OnFoxyBossAttackFinished sends EndStayOut.
    /// </summary>
    private void OnFoxyBossAttack(List<BossAttackParam> bossAttackPowers) {
        generalKindlyCharacterAnimatorBijectorView.ExitFromScene();
    }

    private void OnFoxyBossAttackFinished() {
        generalKindlyCharacterAnimatorBijectorView.OnBossAttackFinished();
    }

    /// <summary>
    /// Only AFK_3 puts the character to sleep; lower severities change nothing here. The not-AFK
    /// signal is forwarded unconditionally, and the view decides whether a wake-up is needed.
    /// </summary>
    private void OnPlayerAFK(AFKSeverity severity) {
        if (severity == AFKSeverity.AFK_3) {
            generalKindlyCharacterAnimatorBijectorView.PlayerAFK();
        }
    }

    private void OnPlayerNotMoreAFK() {
        generalKindlyCharacterAnimatorBijectorView.PlayerNotMoreAFK();
    }

    private void OnGPGoalAchieved() {
        generalKindlyCharacterAnimatorBijectorView.OnGPGoalAchieved();
    }

}
