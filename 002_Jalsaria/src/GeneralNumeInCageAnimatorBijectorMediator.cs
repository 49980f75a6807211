/*
 * Drives the caged character's animations from boss events. The start and end of the A10 attack
 * animation map to take-attack start and end, and the boss's death frees the cage. Both internal
 * animation signals carry every animation ID, so each handler filters for A10 and ignores the
 * rest.
 */
using strange.extensions.mediation.impl;

public class GeneralNumeInCageAnimatorBijectorMediator : Mediator
{
    [Inject]
    public GeneralNumeInCageAnimatorBijectorView generalNumeInCageAnimatorBijectorView {get;set;}

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal {get;set;}

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal {get;set;}

    [Inject]
    public BossIsTakingLastAttackButItIsDiedDDDSignal bossIsTakingLastAttackButItIsDiedDDDSignal {get;set;}

    public override void OnRegister()
    {
        generalNumeInCageAnimatorBijectorView.init();

        internalAnimationStartedDddSignal.AddListener(onCollectStarted);
        internalAnimationEndedDddSignal.AddListener(onCollectEnded);

        // The cage is freed on the same signal that makes the boss play its defeat trigger.
        bossIsTakingLastAttackButItIsDiedDDDSignal.AddListener(onCageFree);
    }

    public override void OnRemove()
    {
        internalAnimationStartedDddSignal.RemoveListener(onCollectStarted);
        internalAnimationEndedDddSignal.RemoveListener(onCollectEnded);

        bossIsTakingLastAttackButItIsDiedDDDSignal.RemoveListener(onCageFree);
    }

    void onCollectStarted(IDAnimations idAnim)
    {
        if(idAnim == IDAnimations.A10_ATTACK_TO_BOSS_ANIM)
            generalNumeInCageAnimatorBijectorView.onCollectStart();
    }

    void onCollectEnded(IDAnimations idAnim)
    {
        if(idAnim == IDAnimations.A10_ATTACK_TO_BOSS_ANIM)
            generalNumeInCageAnimatorBijectorView.onCollectEnd();
    }

    void onCageFree()
    {
        generalNumeInCageAnimatorBijectorView.onCageFree();
    }
}
