/*
 * Loads the Foxy boss powers for the current level. The boss attacks only when it has powers, the
 * counter is below zero, it is its turn and the board allows it.
 */
using UnityEngine;

public class FoxyBossOffensiveView : BossOffensiveView
{
    public override void Init()
    {
        BossPowers foxyBossPowers = LevelSettingsDataBanker.GetFoxyBossPowers(currentLevelInfoModel.LevelNumber);
        SetBossPowers(foxyBossPowers);
    }

    protected override bool IsTimeToAttack()
    {
        return powers.Length > 0 && attackDeallowCounter < 0 && IsMyTurnToAttack() && BoardStateAllowAttack();
    }
}
