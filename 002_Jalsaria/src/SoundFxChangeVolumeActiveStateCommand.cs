/*
 * Flips the persisted sound-effect on/off state. Sounds already playing are not stopped here.
 */
using JetBrains.Annotations;
using strange.extensions.command.impl;

public class SoundFxChangeVolumeActiveStateCommand : Command
{
    [Inject]
    public ISoundFxModel soundFxModel { get; set; }

    public SoundFxChangeVolumeActiveStateCommand()
    {
    }

    public override void Execute()
    {
        // The setters store the new state and dispatch the bar's toggle signal themselves.
        if (soundFxModel.IsVolumeOn())
        {
            soundFxModel.SetVolumeOff();
        }
        else
        {
            soundFxModel.SetVolumeOn();
        }
    }
}
