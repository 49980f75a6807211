/*
 * Animates the Foxy boss's attack and exit and times the hand-off to the powers thrower. Attack
 * jumps the boss to a point below the KindlyBoss-tagged object and, shortly before landing,
 * dispatches the power list on BossAttackInGraphicNowDDDSignal. AttackIsFinished drops the boss
 * further, announces the exit and moves it back to where the tagged object stood when the boss was
 * set in the scene. FoxyBossInSceneSetted must run before Attack.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class FoxyBossAttackManagerView : View
{
    Transform kindlyBossPosition;
    Vector2 attackDestPos;
    Vector2 attackLerpingStartPos;

    public float enterSpeed = 0.7F;
    public float exitSpeed = 0.6F;

    [Inject]
    public BossAttackInGraphicNowDDDSignal bossAttackInGraphicNowDddSignal { get; set; }

    [Inject]
    public FoxyBossHasFinishedAttackInGraphicsNowDDDSignal foxyBossHasFinishedAttackInGraphicsNowDDDSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    public void Init()
    {

    }

    public void FoxyBossInSceneSetted()
    {
        kindlyBossPosition = GameObject.FindWithTag("KindlyBoss").transform;
        attackLerpingStartPos = new Vector2(kindlyBossPosition.position.x, kindlyBossPosition.position.y);
    }

    public void Attack(List<BossAttackParam> bossAttackPowers)
    {
        // The target is 7 units below the tagged object: y 20 gives y 13 and a jump power of 13 −
        // 5 = 8.
        attackDestPos = new Vector2(kindlyBossPosition.position.x, kindlyBossPosition.position.y - 7f);
        PlaySoundFxDddSignal.Dispatch("FoxyBossEntry");
        
        transform.DOJump(attackDestPos, attackDestPos.y - 5f, 1, enterSpeed);
        // With the default enterSpeed of 0.7, the powers are dispatched 0.4 s after the jump
        // starts.
        SuperInvoke.Run(()=> { BossAttackInGraphicsNow(bossAttackPowers);}, enterSpeed - 0.3f);

    }

    public void BossAttackInGraphicsNow(List<BossAttackParam> bossAttackPowers)
    {
        bossAttackInGraphicNowDddSignal.Dispatch(bossAttackPowers);
    }

    public void AttackIsFinished()
    {
        // With exitSpeed 0.6, this drop takes 0.15 s and the return in exitNow takes 0.45 s.
        transform.DOMove(new Vector2(transform.position.x, transform.position.y - 3f), exitSpeed / 4).OnComplete(exitNow);
    }

    public void exitNow()
    {
        foxyBossHasFinishedAttackInGraphicsNowDDDSignal.Dispatch();
        PlaySoundFxDddSignal.Dispatch("FoxyBossExit");
        transform.DOMove(attackLerpingStartPos, (exitSpeed / 4) * 3);
    }

    private Vector2 ChangeXrandom(Vector2 vector2)
    {
        float newX = vector2.x * Mathf.Sign(Random.Range(-1, 1));
        return new Vector2(newX, vector2.y);
    }
}
