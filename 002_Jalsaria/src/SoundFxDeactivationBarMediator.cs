/*
 * Mediator that keeps the sound-effect deactivation bar in step with the shared toggle-state
 * signal. It requests the stored state once after registering and forwards every toggle event to
 * the view until removal.
 */
using ObreMex.SuperInvoke;
using JetBrains.Annotations;
using strange.extensions.mediation.impl;

public class SoundFxDeactivationBarMediator : Mediator
{
    [Inject]
    public SoundFxDeactivationBarView soundFxDeactivationBarView { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    [Inject]
    public InitializeSoundFxToggleStateSignal initializeSoundFxToggleStateSignal { get; set; }

    public SoundFxDeactivationBarMediator()
    {
    }

    public override void OnRegister()
    {
        // Sets the view's togglee name before the listener is attached, so the first event finds
        // it set.
        soundFxDeactivationBarView.init();

        toggleStateDddSignal.AddListener(ToggleMe);

        // The deferred request, run 0.1 later through SuperInvoke, is answered by
        // InitializeSoundFxToggleStateCommand through the listener added above.
        SuperInvoke.Run(initializeSoundFxToggleStateSignal.Dispatch, 0.1f);
    }

    public override void OnRemove()
    {
        // Removing the listener keeps a destroyed view from receiving later toggle events.
        toggleStateDddSignal.RemoveListener(ToggleMe);
    }

    private void ToggleMe(GOToggleeName toggleeName, ToggleState toggleState)
    {
        soundFxDeactivationBarView.toggleGOActiveStateReversed(toggleeName, toggleState);
    }
}
