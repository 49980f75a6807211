/*
 * Animates the boss through its entry, attacks, hits, damage reactions and defeat, each as a named
 * animator trigger for its character ID. Init must run before anything else, since it fills the
 * attack sound list, caches the transform tagged EvilBoss and arms the first-attack flag. Two
 * flags carry state between calls: firstTimeAttack selects the opening attack triggers until
 * OnBossAttackFinished, and playAPostTakeAttackAnimation, set by trip info, selects the post-hit
 * animation.
 */
using System;
using System.Collections.Generic ;
using ObreMex.Utils.Random;

using UnityEngine ;
using strange.extensions.mediation.impl;

public class GeneralEvilCharacterAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView
{
    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel {get;set;}

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal {get;set;}

    /// <summary>
    /// True until the first OnBossAttack of a sequence; OnBossAttackFinished sets it again, so the
    /// next sequence opens with a StartAttack trigger.
    /// </summary>
    private bool firstTimeAttack;

    private Transform bossPosition;

    private bool playAPostTakeAttackAnimation;

    /// <summary>
    /// Holds the sound numbers 1 to 3. OnBossAttack briefly removes the last one played so that it
    /// cannot repeat.
    /// </summary>
    private List<int> bossAttackSounds;
    private int lastBossAttackSoundPlayed;

    public void Init()
    {
        InitializeBossSoundAttack();
        GrabBossPosition();

        firstTimeAttack = true;

        if(LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevelInfoModel.LevelNumber))
        {
            // The particle manager component is added only on levels whose target is defeating the
            // boss.
            gameObject.AddComponent<AttackToBossParticleSystemManagerView>();
        }
    }

    public void LetsCharacterEntry()
    {
        if(!AmIAFoxyBoss())
        {
            playSoundFxDddSignal.Dispatch("EvilCharachterSpawn");
            GeneralCharacterTriggerDispatcher("EntryType3");
        }
        else
        {
            // The foxy boss gets no spawn sound and enters after a delay of 2.1 seconds.
            ObreMex.SuperInvoke.SuperInvoke.Run(() => GeneralCharacterTriggerDispatcher("FoxyEntry"), 2.1f);
        }   
    }

    public void RulesForPostTakeAttackAnimations(TripInfoTO tripInfoTo)
    {
        // Only ever sets the flag. It stays armed until a post-hit animation uses it or a new
        // attack sequence clears it.
        if(tripInfoTo.TrisType == TripTypeFlags.CNT || tripInfoTo.MultiplierStateAfterTris.Factor == 10)
            playAPostTakeAttackAnimation = true;
    }

    public void SelectPostTakeAttackAnimation()
    {
        if(playAPostTakeAttackAnimation)
        {
            int value = RandomUtil.Choose(1, 2);

            if (value == 1) 
                GeneralCharacterTriggerDispatcher("PostTakeAttackType1");
            else
                GeneralCharacterTriggerDispatcher("PostTakeAttackType2");

            // The post-hit sound plays only with the armed types 1 and 2, not with type 3.
            playSoundFxDddSignal.Dispatch("BossPostTakeDamage");

            ResetPostTakeAttackRulesFlag();
        }
        else
        {
            GeneralCharacterTriggerDispatcher("PostTakeAttackType3");
        }
    }
        
    public void OnBossDied()
    {
        GeneralCharacterTriggerDispatcher("StartDefeated");
    }

    public void OnBossAttack()
    {
        int value = RandomUtil.Choose(1, 2);

        if (firstTimeAttack)
        {
            // Clears any post-hit flag left over from before this attack sequence.
            ResetPostTakeAttackRulesFlag();
            firstTimeAttack = false;
            if (value == 1)
                GeneralCharacterTriggerDispatcher("StartAttackType1");
            else
                GeneralCharacterTriggerDispatcher("StartAttackType2");
        }
        else
        {
            if (value == 1)
                GeneralCharacterTriggerDispatcher("AttackType1");    
            else
                GeneralCharacterTriggerDispatcher("AttackType2");
        }
            
        // Example: the list [1, 2, 3] with last 2 becomes [1, 3]. A choice of 2 plays sound 3,
        // then 2 is appended to give [1, 3, 2], and index 1 still holds 3, which becomes the new
        // last.
        bossAttackSounds.Remove(lastBossAttackSoundPlayed);
        value = RandomUtil.Choose(1, bossAttackSounds.Count);
        PlaySoundBossAttackFromInt(bossAttackSounds[value - 1]);
        bossAttackSounds.Add(lastBossAttackSoundPlayed);
        lastBossAttackSoundPlayed = bossAttackSounds[value - 1];
    }

    private void PlaySoundBossAttackFromInt(int r)
    {
        switch(r)
        {
            case 1:
                playSoundFxDddSignal.Dispatch("BossStartAttack1");
                break;
            case 2:
                playSoundFxDddSignal.Dispatch("BossStartAttack2");
                break;
            case 3:
                playSoundFxDddSignal.Dispatch("BossStartAttack3");
                break;
            default:
                throw new Exception("No Good integer for sound");
        }
    }

    public void OnBossAttackFinished()
    {
        GeneralCharacterTriggerDispatcher("EndToIdle");

        firstTimeAttack = true;
    }

    public void OnStartAttackToBossAnimation()
    {
        GeneralCharacterTriggerDispatcher("StartTakeAttackType1");
    }

    public void OnBossTakingDamage(Vector2 attackPos)
    {
        // Example: a hit at x 3 with the boss at x 1 gives a difference of 2, above 1.25, so DX is
        // sent. A difference of -1 falls in the centre band and sends CE.
        if(attackPos.x - bossPosition.position.x > 1.25f)
            GeneralCharacterTriggerDispatcher("StartTakingDamageDX");
        else
        {
            if(attackPos.x - bossPosition.position.x < -1.25f)
                GeneralCharacterTriggerDispatcher("StartTakingDamageSX");
            else
                GeneralCharacterTriggerDispatcher("StartTakingDamageCE");
        }
    }

    public void OnFinishAttackToBossAnimation()
    {
        GeneralCharacterTriggerDispatcher("EndToIdle");
    }

    public void OnFinishAttackToBossAnimationWithoutDamageInflict()
    {
        GeneralCharacterTriggerDispatcher("LaughAfterNoDamageInflict");
    }

    public void tellTheWorldAnimA19Started()
    {}
        
    public void tellTheWorldAnimA19Ended()
    {
        dispatchingEndedAnimationSignal(IDAnimations.A19_BOSS_DIED);
    }

    private bool AmIAFoxyBoss()
    {
        return LevelSettingsDataBanker.IsFoxyBossActivated(currentLevelInfoModel.LevelNumber);
    }

    private void GrabBossPosition()
    {
        bossPosition = GameObject.FindWithTag("EvilBoss").transform;
    }

    private void ResetPostTakeAttackRulesFlag()
    {
        playAPostTakeAttackAnimation = false;
    }

    private void InitializeBossSoundAttack()
    {
        bossAttackSounds = new List<int>();
        bossAttackSounds.Add(1);
        bossAttackSounds.Add(2);
        bossAttackSounds.Add(3);

        lastBossAttackSoundPlayed = RandomUtil.Choose(1, bossAttackSounds.Count);
    }
}
