/*
 * Sends the sound-effect bar its current on/off state, read from the sound-effect model.
 */
using JetBrains.Annotations;
using strange.extensions.command.impl;

public class InitializeSoundFxToggleStateCommand : Command
{
    [Inject]
    public ISoundFxModel soundFxModel { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    public InitializeSoundFxToggleStateCommand()
    {
    }

    public override void Execute()
    {
        // This reads the model's cached value, which its PostConstruct loaded from storage.
        toggleStateDddSignal.Dispatch(GOToggleeName.SOUNDFXBARSTATE, soundFxModel.IsVolumeOn() ? ToggleState.TOGGLEDON : ToggleState.TOGGLEDOFF);
    }
}
