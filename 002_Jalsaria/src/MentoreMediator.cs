/*
 * Listens to the shared CharacterAnimatorTriggerSignal and forwards the trigger string to
 * MentoreView only when the signal names MENTORE, the single id accepted here. OnRemove
 * unsubscribes the same handler that OnRegister added.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class MentoreMediator : Mediator
{
	[Inject] public MentoreView mentoreView { get; set; }
	[Inject] public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal  { get; set; }

	public override void OnRegister ()
	{
		mentoreView.init ();
		characterAnimatorTriggerSignal.AddListener (onMentoreAnimatorTriggerSignal);
	}

	public override void OnRemove ()
	{
		characterAnimatorTriggerSignal.RemoveListener (onMentoreAnimatorTriggerSignal);
	}
		
	private bool AmITheOne(IDCharacters IDCharacter)
	{
		if (IDCharacter == IDCharacters.MENTORE) {
			return true;
		}
			
		return false;
	}

	private void onMentoreAnimatorTriggerSignal (IDCharacters IDCharacter, string trigger)
	{
		if (AmITheOne (IDCharacter)) {
			mentoreView.playThisStateOnAnimatorNow (trigger);
		}
	}
}
