/*
 * Turns the back, mend and separation buttons on or off together through ToggleStateDDDSignal, but
 * only while TrippyGlobalVar.MasterTouchToggle is set.
 */
using strange.extensions.command.impl;

public class ToggleTouch4PFastCommand : Command
{
    [Inject]
    public ToggleState toggleState { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void Execute()
    {
        // With the master flag cleared, no button changes, whatever toggleState asks.
        if (TrippyGlobalVar.MasterTouchToggle)
        {
            MasterIsActive_SoExecute();
        }
    }

    private void MasterIsActive_SoExecute()
    {
        if (toggleState == ToggleState.ON)
        {
            EnableTouch();
        }
        else
        {
            DisableTouch();
        }
    }

    private void EnableTouch()
    {
        // Enabling dispatches back first, while disabling starts with mend; listeners receive them
        // in that order.
        toggleStateDDDSignal.Dispatch(GOToggleeName.BACK_BUTTON, ToggleState.ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MEND_BUTTON, ToggleState.ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.SEPARATION_BUTTON, ToggleState.ON);
    }

    private void DisableTouch()
    {
        toggleStateDDDSignal.Dispatch(GOToggleeName.MEND_BUTTON, ToggleState.OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.BACK_BUTTON, ToggleState.OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.SEPARATION_BUTTON, ToggleState.OFF);
    }
}
