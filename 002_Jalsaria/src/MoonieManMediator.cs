/*
 * Listens to the shared CharacterAnimatorTriggerSignal and passes the trigger string to
 * MoonieManView only when the signal names MOONIEMAN_EVIL or MOONIEMAN_KINDLY, so both variants
 * play through one view. Triggers for other characters are ignored, and OnRemove unsubscribes the
 * handler that OnRegister added.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MoonieManMediator : Mediator {

	[Inject] public MoonieManView moonieManView { get; set; }
	[Inject] public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal { get; set; }

	public override void OnRegister ()
	{
		moonieManView.init();

		characterAnimatorTriggerSignal.AddListener (onMoonieManAnimatorTriggerSignal);
	}

	public override void OnRemove ()
	{
		characterAnimatorTriggerSignal.RemoveListener (onMoonieManAnimatorTriggerSignal);
	}

	private bool AmITheOne (IDCharacters IDCharacter)
	{
		if (IDCharacter == IDCharacters.MOONIEMAN_EVIL ||
			IDCharacter == IDCharacters.MOONIEMAN_KINDLY) {
			return true;
		}
			
		return false;
	}

	private void onMoonieManAnimatorTriggerSignal (IDCharacters IDCharacter, string trigger)
	{
		if (AmITheOne (IDCharacter)) {
			moonieManView.playThisStateOnAnimatorNow (trigger);
		}
	}
}
