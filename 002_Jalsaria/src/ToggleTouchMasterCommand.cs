/*
 * Sets the global master touch flag from the injected state and forwards that state through
 * ToggleTouch4PFastSignal.
 */
using strange.extensions.command.impl;

public class ToggleTouchMasterCommand : Command
{
    [Inject]
    public ToggleState masterToggleState4Touch { get; set; }

    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

    public override void Execute()
    {
        if (masterToggleState4Touch == ToggleState.ON)
        {
            ActivateMasterToggleTouch();
        }
        else
        {
            DeactivateMasterToggleTouch();
        }
    }

    private void ActivateMasterToggleTouch()
    {
        // Set before dispatching so a handler that checks the flag, as ToggleTouch4PFastCommand
        // does, already sees it on.
        TrippyGlobalVar.MasterTouchToggle = true;
        toggleTouch4PFastSignal.Dispatch(ToggleState.ON);
    }

    private void DeactivateMasterToggleTouch()
    {
        // Dispatched while the flag is still true so such a handler still applies OFF.
        toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
        TrippyGlobalVar.MasterTouchToggle = false;
    }
}
