/*
 * Routes boss gameplay signals to the evil character view. These cover the boss's entry when the
 * start info panel leaves, attack start and finish, damage taken at a position, the end of an
 * attack on the boss with or without damage, and the boss's death. Trip info may also earn a
 * post-hit animation. The view is initialised before any listener is added, and OnRemove drops
 * every subscription that OnRegister made.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GeneralEvilCharacterAnimatorBijectorMediator : Mediator
{
    [Inject]
    public GeneralEvilCharacterAnimatorBijectorView generalEvilCharacterAnimatorBijectorView {get;set;}

    [Inject]
    public BossIsTakingLastAttackButItIsDiedDDDSignal bossIsTakingLastAttackButItIsDiedDDDSignal {get;set;}

    [Inject]
    public BossWantsToAttackDDDSignal bossWantsToAttackDDDSignal {get;set;}

    [Inject]
    public BossHasFinishedAttackDDDSignal bossHasFinishedAttackDddSignal {get;set;}

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDDDSignal {get;set;}

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDDDSignal {get;set;}

    [Inject]
    public BossTakingDamageInThisPositionDDDSignal bossTakingDamageInThisPositionDDDSignal {get;set;}

    [Inject]
    public AttackToBossEndedDDDSignal attackToBossEndedDddSignal {get;set;}

    [Inject]
    public AttackToBossEndedWithoutInflictDamageDDDSignal attackToBossEndedWithoutInflictDamageDDDSignal {get;set;}

    [Inject]
    public StartGameInfoPanelExitFromSceneDDDSignal startGameInfoPanelExitFromSceneDDDSignal {get;set;}

    [Inject]
    public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoToDCDSignal { get; set; }

    public override void OnRegister()
    {
        // Init caches the tagged boss transform and the sound list that the damage and attack
        // handlers use, so it must come before the subscriptions.
        generalEvilCharacterAnimatorBijectorView.Init();

        bossIsTakingLastAttackButItIsDiedDDDSignal.AddListener(OnBossDied);

        bossWantsToAttackDDDSignal.AddListener(OnBossAttack);

        bossHasFinishedAttackDddSignal.AddListener(OnBossAttackFinished);

        // The internal animation signals carry every animation ID; the handlers below act only on
        // A10_ATTACK_TO_BOSS_ANIM.
        internalAnimationStartedDDDSignal.AddListener(OnStartAttackToBossAnimation);
        internalAnimationEndedDDDSignal.AddListener(OnEndAttackToBossAnimation);

        bossTakingDamageInThisPositionDDDSignal.AddListener(OnBossTakingDamage);

        attackToBossEndedDddSignal.AddListener(OnFinishAttackToBossAnimation);

        attackToBossEndedWithoutInflictDamageDDDSignal.AddListener(OnFinishAttackToBossAnimationWithoutDamageInflict);

        // The view checks each trip info it receives; a CNT trip or a multiplier factor of 10 arms
        // the next post-hit animation.
        thisIsTrisInfoOrlatoToDCDSignal.AddListener(OnCNTHappened);

        // The boss enters only once the start info panel begins leaving the scene.
        startGameInfoPanelExitFromSceneDDDSignal.AddListener(OnVisuallyStartGP);
    }

    public override void OnRemove()
    {
        bossIsTakingLastAttackButItIsDiedDDDSignal.RemoveListener(OnBossDied);

        bossWantsToAttackDDDSignal.RemoveListener(OnBossAttack);

        bossHasFinishedAttackDddSignal.RemoveListener(OnBossAttackFinished);

        internalAnimationStartedDDDSignal.RemoveListener(OnStartAttackToBossAnimation);
        internalAnimationEndedDDDSignal.RemoveListener(OnEndAttackToBossAnimation);

        bossTakingDamageInThisPositionDDDSignal.RemoveListener(OnBossTakingDamage);

        attackToBossEndedDddSignal.RemoveListener(OnFinishAttackToBossAnimation);

        attackToBossEndedWithoutInflictDamageDDDSignal.RemoveListener(OnFinishAttackToBossAnimationWithoutDamageInflict);

        thisIsTrisInfoOrlatoToDCDSignal.RemoveListener(OnCNTHappened);

        startGameInfoPanelExitFromSceneDDDSignal.RemoveListener(OnVisuallyStartGP);
    }

    private void OnVisuallyStartGP()
    {
        generalEvilCharacterAnimatorBijectorView.LetsCharacterEntry();
    }

    private void OnBossDied()
    {
        generalEvilCharacterAnimatorBijectorView.OnBossDied();
    }

    /// <summary>
    /// Each boss attack also plays one of three attack sounds, never the same one as the previous
    /// attack.
    /// </summary>
    private void OnBossAttack()
    {
        generalEvilCharacterAnimatorBijectorView.OnBossAttack();
    }

    private void OnBossAttackFinished()
    {
        generalEvilCharacterAnimatorBijectorView.OnBossAttackFinished();
    }

    /// <summary>
    /// Other IDs on the shared started signal are ignored, because other views also dispatch on it,
    /// such as the entry animation A18.
    /// </summary>
    private void OnStartAttackToBossAnimation(IDAnimations idAnimation)
    {
        if(idAnimation == IDAnimations.A10_ATTACK_TO_BOSS_ANIM)
            generalEvilCharacterAnimatorBijectorView.OnStartAttackToBossAnimation();
    }

    /// <summary>
    /// The world position of the hit is passed on so the view can choose a left, right or centre
    /// damage trigger.
    /// </summary>
    private void OnBossTakingDamage(Vector2 pos)
    {
        generalEvilCharacterAnimatorBijectorView.OnBossTakingDamage(pos);
    }

    private void OnEndAttackToBossAnimation(IDAnimations idAnimation)
    {
        if(idAnimation == IDAnimations.A10_ATTACK_TO_BOSS_ANIM)
        {}        
    }

    /// <summary>
    /// Returns the boss to idle after an attack on it that dealt damage.
    /// </summary>
    private void OnFinishAttackToBossAnimation()
    {
        generalEvilCharacterAnimatorBijectorView.OnFinishAttackToBossAnimation();
    }

    /// <summary>
    /// An attack that dealt no damage makes the boss laugh instead of returning to idle.
    /// </summary>
    private void OnFinishAttackToBossAnimationWithoutDamageInflict()
    {
        generalEvilCharacterAnimatorBijectorView.OnFinishAttackToBossAnimationWithoutDamageInflict();
    }
        
    void OnCNTHappened(TripInfoTO tripInfoTo)
    {
        generalEvilCharacterAnimatorBijectorView.RulesForPostTakeAttackAnimations(tripInfoTo);
    }
}
