/*
 * Forwards animator triggers from the shared CharacterAnimatorTriggerSignal to VampyManView, but
 * only for VAMPY_MAN_EVIL or VAMPY_MAN_KINDLY. Other ids are ignored, so other mediators can
 * listen to the same signal. Removal unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class VampyManMediator : Mediator {
	[Inject]
	public VampyManView vampyManView { get; set;}

    [Inject]
    public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal { get; set; }

    public override void OnRegister() {
    	vampyManView.init();
        characterAnimatorTriggerSignal.AddListener(onVampyManAnimatorTriggerSignal);
    }

    public override void OnRemove() {
        characterAnimatorTriggerSignal.RemoveListener(onVampyManAnimatorTriggerSignal);
    }

    /// <summary>
    /// Example: (VAMPY_MAN_EVIL, trigger) returns true and reaches the view, while MR_BEEN_KINDLY
    /// returns false.
    /// </summary>
    private bool AmITheOne(IDCharacters IDCharacter){
        if(IDCharacter == IDCharacters.VAMPY_MAN_EVIL || IDCharacter == IDCharacters.VAMPY_MAN_KINDLY){
            return true;
        }
        return false;
    }

    private void onVampyManAnimatorTriggerSignal(IDCharacters IDCharacter, string trigger){
        if(AmITheOne(IDCharacter)){
            vampyManView.playThisStateOnAnimatorNow(trigger);
        }
    }
}
