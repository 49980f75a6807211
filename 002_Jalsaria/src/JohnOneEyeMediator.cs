/*
 * Listens to the shared CharacterAnimatorTriggerSignal and passes the trigger string to
 * JohnOneEyeView only when the signal names JOHN_ONE_EYE_EVIL or JOHN_ONE_EYE_KINDLY, so both
 * variants play through one view. Triggers for other characters are ignored, and OnRemove
 * unsubscribes the handler that OnRegister added.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class JohnOneEyeMediator : Mediator {

	[Inject] public JohnOneEyeView johnOneEyeView { get; set; }
	[Inject] public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal { get; set; }

	public override void OnRegister ()
	{
		johnOneEyeView.init();
		characterAnimatorTriggerSignal.AddListener (onJohnOneEyeAnimatorTriggerSignal);
	}

	public override void OnRemove ()
	{
		characterAnimatorTriggerSignal.RemoveListener (onJohnOneEyeAnimatorTriggerSignal);
	}

	private bool AmITheOne (IDCharacters IDCharacter)
	{
		if (IDCharacter == IDCharacters.JOHN_ONE_EYE_EVIL ||
			IDCharacter == IDCharacters.JOHN_ONE_EYE_KINDLY) {
			return true;
		}
			
		return false;
	}

	private void onJohnOneEyeAnimatorTriggerSignal (IDCharacters IDCharacter, string trigger)
	{
		if (AmITheOne (IDCharacter)) {
			johnOneEyeView.playThisStateOnAnimatorNow (trigger);
		}
	}
}
