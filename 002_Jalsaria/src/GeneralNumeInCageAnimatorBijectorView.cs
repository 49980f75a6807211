/*
 * Sends cage animator triggers under the CAGE ID, and NumeInCageMediator forwards them to the
 * cage's animator.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class GeneralNumeInCageAnimatorBijectorView : View
{
    [Inject]
    public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal {get;set;}

    private IDCharacters id = IDCharacters.CAGE;

    /// <summary>
    /// Delay in seconds, tunable in the inspector, between the free trigger and reporting A19 as
    /// ended.
    /// </summary>
    public float TIME_4_END_ANIM_A19 = 1f;

    public void init()
    {
        
    }

    public void onCollectStart()
    {
        characterAnimatorTriggerSignal.Dispatch(id, "StartTakeAttack");
    }

    public void onCollectEnd()
    {
        characterAnimatorTriggerSignal.Dispatch(id, "EndTakeAttack");
    }

    public void onCageFree()
    {
        characterAnimatorTriggerSignal.Dispatch(id, "StartFree");
        // A19 is reported as ended by a timer rather than by an animation event.
        SuperInvoke.Run(tellTheWorldAnimA19Ended ,TIME_4_END_ANIM_A19);
    }

    public void tellTheWorldAnimA19Ended()
    {
        Waller.AnimationEnded(IDAnimations.A19_BOSS_DIED);
    }
}
