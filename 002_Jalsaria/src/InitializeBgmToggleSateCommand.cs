/*
 * Replies to the initialize request by sending the BGM bar its current on/off state from the
 * model.
 */
using JetBrains.Annotations;
using strange.extensions.command.impl;

public class InitializeBgmToggleSateCommand : Command
{
    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    [Inject]
    public IBgmModel bgmModel { get; set; }

    public InitializeBgmToggleSateCommand()
    {
    }

    public override void Execute()
    {
        // A model whose volume is on maps to TOGGLEDON, and one that is off maps to TOGGLEDOFF.
        toggleStateDddSignal.Dispatch(GOToggleeName.BGMBARSTATE, bgmModel.IsVolumeOn() ? ToggleState.TOGGLEDON: ToggleState.TOGGLEDOFF);
    }
}
