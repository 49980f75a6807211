/*
 * Connects the Foxy boss's scene, attack and finish signals to FoxyBossAttackManagerView. The
 * attack and finish listeners are attached only once the boss has been placed in the scene, so
 * this mediator does not handle those signals if they are dispatched earlier. OnRemove detaches
 * all three.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class FoxyBossAttackManagerMediator : Mediator
{
    [Inject]
    public FoxyBossAttackManagerView foxyBossAttackManagerView { get; set; }

    [Inject]
    public FoxyBossInSceneSettedDDDSignal foxyBossInSceneSettedDDDSignal { get; set; }

    [Inject]
    public FoxyBossAttackInGraphicNowDDDSignal foxyBossAttackInGraphicNowDddSignal { get; set; }

    [Inject]
    public BossHasFinishedAttackDDDSignal bossHasFinishedAttackDddSignal { get; set; }

    public override void OnRegister()
    {
        foxyBossAttackManagerView.Init();
        foxyBossInSceneSettedDDDSignal.AddListener(FoxyBossInSceneSetted);
    }

    public override void OnRemove()
    {
        foxyBossInSceneSettedDDDSignal.RemoveListener(FoxyBossInSceneSetted);
        foxyBossAttackInGraphicNowDddSignal.RemoveListener(FoxyBossAttackNow);
        bossHasFinishedAttackDddSignal.RemoveListener(BossAttackFinished);
    }

    private void FoxyBossInSceneSetted()
    {
        // The view must locate the boss and record its start position before the attack listeners
        // exist, because Attack reads that position.
        foxyBossAttackManagerView.FoxyBossInSceneSetted();
        foxyBossAttackInGraphicNowDddSignal.AddListener(FoxyBossAttackNow);
        bossHasFinishedAttackDddSignal.AddListener(BossAttackFinished);
    }

    private void FoxyBossAttackNow(List<BossAttackParam> bossAttackPowers)
    {
        foxyBossAttackManagerView.Attack(bossAttackPowers);
    }

    private void BossAttackFinished()
    {
        foxyBossAttackManagerView.AttackIsFinished();
    }
}
