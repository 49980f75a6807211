/*
 * Connects the back-button checker view to the shared toggle signal. On registration it
 * initialises the view so the view carries its toggle name, then forwards to the view only those
 * toggle dispatches that ToggleeUtility matches to it.
 */
using strange.extensions.mediation.impl;

public class AndroidBackButtonCheckerMediator : Mediator
{
    [Inject]
    public AndroidBackButtonCheckerView androidBackButtonCheckerView { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }
    
    public override void OnRegister()
    {
        this.androidBackButtonCheckerView.Init();
        toggleStateDddSignal.AddListener(ToggleMe);
    }

    public override void OnRemove()
    {
        // Removing the listener on teardown stops ToggleMe from reaching a view that is gone.
        this.toggleStateDddSignal.RemoveListener(ToggleMe);
    }

    private void ToggleMe(GOToggleeName toggleeName, ToggleState toggleState)
    {
        if (ToggleeUtility.amITheOne(androidBackButtonCheckerView, toggleeName))
        {
            androidBackButtonCheckerView.SetCheckerToggleState(toggleState);
        }
    }
}
