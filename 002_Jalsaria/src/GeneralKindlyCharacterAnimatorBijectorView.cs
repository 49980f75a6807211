/*
 * Drives the kindly character's animator through trigger names, using three flags to keep start
 * and end triggers paired. collectAnimStarted makes an EndSpavento follow only a StartSpavento,
 * and CNTHappened switches collect handling off between OnCNT and OnEndCNT. PisAFK makes wake-up
 * triggers follow only a sleep. Random choices pick between trigger variants, and the tellTheWorld
 * methods report A16 and A20 starts and ends as animation signals.
 */
using ObreMex.Utils.Random;
using strange.extensions.mediation.impl;
using UnityEngine;

public class GeneralKindlyCharacterAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView {

    /// <summary>
    /// PisAFK: sleep triggers sent and not yet ended. CNTHappened: set by OnCNT, cleared by
    /// OnEndCNT. collectAnimStarted: StartSpavento sent without a matching EndSpavento yet.
    /// </summary>
    private bool PisAFK, CNTHappened, collectAnimStarted;
    
    [Inject] public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }
    
public void Init() {
    }

    public void LetsCharacterEntry() {
        // Each entry variant pairs with its own sound effect, so the trigger and the sound must
        // change together.
        int entryChoose = RandomUtil.Choose(1, 2);
        
        if (entryChoose == 1) {
            GeneralCharacterTriggerDispatcher("EntryType1");
            playSoundFxDddSignal.Dispatch("KindlyCharachterSpawnBlueStars");
        }
        else {
            GeneralCharacterTriggerDispatcher("EntryType2");
            playSoundFxDddSignal.Dispatch("KindlyCharachterSpawnCosmo");
        }
    }

    public void OnCNT() {
        CNTHappened = true;
    }

    public void OnStartCollectEffect() {
        // While a CNT is flagged, the collect reaction is skipped. The second flag stops a repeat
        // StartSpavento while one is still open.
        if (!CNTHappened && !collectAnimStarted) {
            GeneralCharacterTriggerDispatcher("StartSpavento");
            collectAnimStarted = true;
        }
    }

    public void OnEndCollectEffect() {
        if (!CNTHappened && collectAnimStarted) {
            GeneralCharacterTriggerDispatcher("EndSpavento");
            collectAnimStarted = false;
        }
    }

    /// <summary>
    /// A collect reaction opened before the CNT was flagged gets its EndSpavento here, ahead of
    /// StartSbigottito. This relies on OnCNT running before the CNT animation starts.
    /// </summary>
    public void OnStartCNT(IDAnimations idAnimation) {
        if (CNTHappened && collectAnimStarted) {
            GeneralCharacterTriggerDispatcher("EndSpavento");
            collectAnimStarted = false;
        }
        
        GeneralCharacterTriggerDispatcher("StartSbigottito");
    }

    public void OnEndCNT() {
        GeneralCharacterTriggerDispatcher("EndSbigottito");
        // Clearing the flag lets collect reactions play again once the CNT reaction has ended.
        CNTHappened = false;
    }

    public void ExitFromScene() {
        GeneralCharacterTriggerDispatcher("StartExit");
    }

    public void OnBossAttackFinished() {
        GeneralCharacterTriggerDispatcher("EndStayOut");
    }

    public void GrabBossPosition() {
    }

    /// <summary>
    /// StartSleep is sent before the variant trigger. Setting PisAFK enables the wake-up in
    /// PlayerNotMoreAFK, and the A16 start signal is dispatched immediately.
    /// </summary>
    public void PlayerAFK() {
        GeneralCharacterTriggerDispatcher("StartSleep");
        int choose = RandomUtil.Choose(1, 2);
        
        if (choose == 1) {
            GeneralCharacterTriggerDispatcher("SleepingType1");
        }
        else {
            GeneralCharacterTriggerDispatcher("SleepingType2");
        }

        PisAFK = true;
        tellTheWorldAnimA16Started();
    }

    public void PlayerNotMoreAFK() {
        if (PisAFK) {
            int choose = RandomUtil.Choose(1, 2);
        
            if (choose == 1) {
                GeneralCharacterTriggerDispatcher("EndSleepType1");
            }
            else {
                GeneralCharacterTriggerDispatcher("EndSleepType2");
            }

            PisAFK = false;
        }
    }

    public void tellTheWorldAnimA16Started() {
        dispatchingStartedAnimationSignal(IDAnimations.A16_KINDLY_BOSS_SLEEPING);
    }
    
    public void tellTheWorldAnimA16Ended() {
        dispatchingEndedAnimationSignal(IDAnimations.A16_KINDLY_BOSS_SLEEPING);
    }

    public void tellTheWorldAnimA20Started() {
        dispatchingStartedAnimationSignal(IDAnimations.A20_CHAR_SBIGOTTITO_AFTER_CNT);
    }
    
    public void tellTheWorldAnimA20Ended() {
        dispatchingEndedAnimationSignal(IDAnimations.A20_CHAR_SBIGOTTITO_AFTER_CNT);
    }

    public void OnGPGoalAchieved() {
        // A result of 1 or 2 takes the cheering branch and any other result the happy branch. Each
        // branch sends its start trigger and then one of two random variants.
        int choose = RandomUtil.Choose(1, 4);
        
        if (choose == 1 || choose == 2) {
            if (choose == 1) {
                GeneralCharacterTriggerDispatcher("StartEsultoType1");
            }
            else {
                GeneralCharacterTriggerDispatcher("StartEsultoType2");
            }
            
            choose = RandomUtil.Choose(1, 2);
            
            if (choose == 1) {
                GeneralCharacterTriggerDispatcher("EsultoType1");
            }
            else {
                GeneralCharacterTriggerDispatcher("EsultoType2");
            }
        }
        else {
            GeneralCharacterTriggerDispatcher("StartFelice");
            
            choose = RandomUtil.Choose(1, 2);
            
            if (choose == 1) {
                GeneralCharacterTriggerDispatcher("FeliceType1");
            }
            else {
                GeneralCharacterTriggerDispatcher("FeliceType2");
            }
        }
    }
}
