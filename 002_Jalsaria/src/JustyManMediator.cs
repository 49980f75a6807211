/*
 * Listens to the shared CharacterAnimatorTriggerSignal and forwards the trigger string to
 * JustyManView only for JUSTY_MAN_EVIL or JUSTY_MAN_KINDLY; every other character's trigger is
 * ignored. The handler here is named onJohnOneEyeAnimatorTriggerSignal, and OnRemove unsubscribes
 * that same method.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class JustyManMediator : Mediator {

	[Inject] public JustyManView justyManView { get; set; }
	[Inject] public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal { get; set; }

	public override void OnRegister ()
	{
		justyManView.init();
		characterAnimatorTriggerSignal.AddListener (onJohnOneEyeAnimatorTriggerSignal);
	}

	public override void OnRemove ()
	{
		characterAnimatorTriggerSignal.RemoveListener (onJohnOneEyeAnimatorTriggerSignal);
	}

	private bool AmITheOne (IDCharacters IDCharacter)
	{
		if (IDCharacter == IDCharacters.JUSTY_MAN_EVIL ||
			IDCharacter == IDCharacters.JUSTY_MAN_KINDLY) {
			return true;
		}
	
		return false;
	}

	private void onJohnOneEyeAnimatorTriggerSignal (IDCharacters IDCharacter, string trigger)
	{
		if (AmITheOne (IDCharacter)) {
			justyManView.playThisStateOnAnimatorNow (trigger);
		}
	}
}
