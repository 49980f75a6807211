/*
 * Listens to every character animator trigger and passes only those addressed to the CAGE
 * character on to the cage view. Triggers for other IDs are dropped.
 */
using strange.extensions.mediation.impl;

public class NumeInCageMediator : Mediator
{
    [Inject]
    public NumeInCageView numeInCageView {get;set;}

    [Inject]
    public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal {get;set;}

    public override void OnRegister()
    {
        numeInCageView.init();

        characterAnimatorTriggerSignal.AddListener(onCageAnimatorTriggerSignal);
    }

    public override void OnRemove()
    {
        characterAnimatorTriggerSignal.RemoveListener(onCageAnimatorTriggerSignal);
    }

    private bool AmITheOne(IDCharacters IDCharacter) 
    {
        if(IDCharacter == IDCharacters.CAGE)
            return true;
        else
            return false;
    }
    private void onCageAnimatorTriggerSignal(IDCharacters IDCharacter, string trigger)
    {
        // The trigger string reaches Animator.SetTrigger unchanged, so it must match a parameter
        // in the cage's animator controller.
        if(AmITheOne(IDCharacter))
            numeInCageView.playThisStateOnAnimatorNow(trigger);
    }
}
