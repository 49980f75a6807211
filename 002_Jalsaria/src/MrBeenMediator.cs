/*
 * Forwards animator triggers from the shared CharacterAnimatorTriggerSignal to MrBeenView, but
 * only for MR_BEEN_EVIL or MR_BEEN_KINDLY. Other ids are ignored, so other mediators can listen to
 * the same signal. Removal unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class MrBeenMediator : Mediator {
	[Inject]
	public MrBeenView mrBeenView { get; set;}

    [Inject]
    public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal { get; set; }

    public override void OnRegister() {
    	mrBeenView.init();
        characterAnimatorTriggerSignal.AddListener(onMrBeenAnimatorTriggerSignal);
    }

    public override void OnRemove() {
        characterAnimatorTriggerSignal.RemoveListener(onMrBeenAnimatorTriggerSignal);
    }

    /// <summary>
    /// Example: (MR_BEEN_KINDLY, trigger) returns true and reaches the view, while VAMPY_MAN_EVIL
    /// returns false.
    /// </summary>
    private bool AmITheOne(IDCharacters IDCharacter){
        if(IDCharacter == IDCharacters.MR_BEEN_EVIL || IDCharacter == IDCharacters.MR_BEEN_KINDLY){
            return true;
        }
        return false;
    }

    private void onMrBeenAnimatorTriggerSignal(IDCharacters IDCharacter, string trigger){
        if(AmITheOne(IDCharacter)){
            mrBeenView.playThisStateOnAnimatorNow(trigger);
        }
    }
}
