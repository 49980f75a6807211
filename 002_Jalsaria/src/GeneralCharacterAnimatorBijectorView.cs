/*
 * Drives a character's speaking animation and reports some of its animations as started or ended.
 * SpeakingIsFinish links the three speaking methods: starting speech sets it false, and both end
 * paths set it true, so StopCharacterSpeaking only sends an end trigger while speech is under way.
 */
using UnityEngine ;

using strange.extensions.mediation.impl;
using ObreMex.Utils.Random;

public class GeneralCharacterAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView
{   
    /// <summary>
    /// True when no speaking is in progress; only StartCharacterSpeaking clears it.
    /// </summary>
    private bool SpeakingIsFinish;

    public void init()
    {
        SpeakingIsFinish = true;
    }

    public void tellTheWorldAnimA15Started()
    {
        dispatchingStartedAnimationSignal(IDAnimations.A15_BOSS_FURY_AFTER_TAKING_ATTACK);
    }

    public void tellTheWorldAnimA15Ended()
    {
        dispatchingEndedAnimationSignal(IDAnimations.A15_BOSS_FURY_AFTER_TAKING_ATTACK);
    }

    public void tellTheWorldAnimA17Started()
    {
        dispatchingStartedAnimationSignal(IDAnimations.A17_CHAR_SCARED_AFTER_COLLECTION_ANIM);
    }

    public void tellTheWorldAnimA17Ended()
    {
        dispatchingEndedAnimationSignal(IDAnimations.A17_CHAR_SCARED_AFTER_COLLECTION_ANIM);
    }

    public void tellTheWorldAnimA18Started()
    {
        // The entry animation goes to both Waller and the internal started signal, while the other
        // animations in this class use only Waller.
        dispatchingStartedAnimationSignal(IDAnimations.A18_CHAR_ENTER_IN_SCENE);
        dispatchingINTERNALStartedAnimationSignal(IDAnimations.A18_CHAR_ENTER_IN_SCENE);
    }

    public void tellTheWorldAnimA18Ended()
    {
        dispatchingEndedAnimationSignal(IDAnimations.A18_CHAR_ENTER_IN_SCENE);
        dispatchingINTERNALEndedAnimationSignal(IDAnimations.A18_CHAR_ENTER_IN_SCENE);
    }

    public void tellTheWorldAnimA21Started()
    {
        dispatchingStartedAnimationSignal(IDAnimations.A21_CHAR_SPEAKING);
    }

    public void tellTheWorldAnimA21Ended()
    {
        dispatchingEndedAnimationSignal(IDAnimations.A21_CHAR_SPEAKING);
    }

    public void StartCharacterSpeaking()
    {
        // When the editor setting forbids speaking, nothing is sent and the flag stays true, so
        // the matching StopCharacterSpeaking does nothing.
        if(animationsAllowedEditorSetter.Speak)
        {
            GeneralCharacterTriggerDispatcher("StartSpeak");
            GeneralCharacterTriggerDispatcher(RandomUtil.Choose("SpeakingType1", "SpeakingType2"));

            SpeakingIsFinish = false;
        }
    }

    public void StopCharacterSpeaking()
    {
        // A hide that follows no started speech sends no end trigger.
        if(!SpeakingIsFinish)
        {
            GeneralCharacterTriggerDispatcher(RandomUtil.Choose("EndSpeakType1", "EndSpeakType2"));
            SpeakingIsFinish = true;
        }
    }

    public void FinishNaturallyToSpeak()
    {
        // Unlike StopCharacterSpeaking, this sends an end trigger whatever the flag holds. It then
        // leaves a later StopCharacterSpeaking with nothing to do.
        SpeakingIsFinish = true;
        GeneralCharacterTriggerDispatcher(RandomUtil.Choose("EndSpeakType1", "EndSpeakType2"));
    }
}
