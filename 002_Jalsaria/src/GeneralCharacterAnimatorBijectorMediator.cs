/*
 * Makes the character speak while vignette text is shown: the show signal starts the speaking
 * animation and the hidden signal stops it. The view's init runs first, so the speaking flag
 * starts in its finished state.
 */
using strange.extensions.mediation.impl;

public class GeneralCharacterAnimatorBijectorMediator : Mediator
{
    [Inject]
    public GeneralCharacterAnimatorBijectorView generalCharacterAnimatorBijectorView {get;set;}

    [Inject]
    public StartShowingVignettaTextDDDSignal startShowingVignettaTextDDDSignal {get;set;}

    [Inject]
    public VignettaTextHidedDDDSignal vignettaTextHidedDDDSignal {get;set;}

    public override void OnRegister()
    {
        generalCharacterAnimatorBijectorView.init();
        startShowingVignettaTextDDDSignal.AddListener(StartCharacterSpeaking);
        vignettaTextHidedDDDSignal.AddListener(StopCharacterSpeaking);
    }

    public override void OnRemove()
    {
        // Unsubscribes both handlers so the view gets no calls after the mediator is removed.
        startShowingVignettaTextDDDSignal.RemoveListener(StartCharacterSpeaking);
        vignettaTextHidedDDDSignal.RemoveListener(StopCharacterSpeaking);
    }

    void StartCharacterSpeaking()
    {
        generalCharacterAnimatorBijectorView.StartCharacterSpeaking();
    }

    void StopCharacterSpeaking()
    {
        generalCharacterAnimatorBijectorView.StopCharacterSpeaking();
    }

}
