/*
 * Sound-effect on/off model, persisted under "fxsoundsstate" and reported to the sound-effect bar.
 */
using JetBrains.Annotations;

public class SoundFxModel : SoundsBaseModel, ISoundFxModel
{
    public SoundFxModel()
    {
    }

    [PostConstruct]
    public void Postor()
    {
        SetInitialParameters("fxsoundsstate", GOToggleeName.SOUNDFXBARSTATE);
    }
}
