/*
 * Button view that raises the sound-effect volume toggle signal when tapped.
 */
using JetBrains.Annotations;
using strange.extensions.mediation.impl;

public class SoundFxChangeVolumeActiveStateButtonMView : View, IButton
{
    public SoundFxChangeVolumeActiveStateButtonMView()
    {
    }

    [Inject]
    public SoundFxChangeVolumeActiveStateSignal soundFxChangeVolumeActiveStateSignal { get; set; }

    public void onTap()
    {
        // The toggle itself happens in SoundFxChangeVolumeActiveStateCommand.
        soundFxChangeVolumeActiveStateSignal.Dispatch();
    }
}
