/*
 * Mediator linking FC_BlueBGView to ToggleStateDDDSignal: on register it initialises the view and
 * subscribes, then forwards a dispatched state only when the toggle name matches this view.
 */
using strange.extensions.mediation.impl;

public class FC_BlueBGMediator : Mediator
{
    [Inject]
    public FC_BlueBGView fc_blueBGView { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void OnRegister()
    {
        fc_blueBGView.init();
        toggleStateDDDSignal.AddListener(toggleBgState);
    }

    public override void OnRemove()
    {
        // Unsubscribing on removal stops a removed view from receiving later toggles.
        toggleStateDDDSignal.RemoveListener(toggleBgState);
    }

    /// <summary>
    /// The signal carries a target name, so ToggleeUtility.amITheOne filters out toggles meant for
    /// other togglees; FC_ExecuteCommand sends FC_BLUE_BG on and then off.
    /// </summary>
    private void toggleBgState(GOToggleeName goToggleName, ToggleState toggleState)
    {
        if (ToggleeUtility.amITheOne(fc_blueBGView, goToggleName))
        {
            fc_blueBGView.toggleBlueBgState(toggleState);
        }
    }
}
