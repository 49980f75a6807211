/*
 * Base for sound on/off models. The state is persisted through DeepSaver under a subclass-given
 * key and broadcast on the toggle-state signal with a subclass-given togglee name. Subclasses must
 * call SetInitialParameters, done in their PostConstruct, before any setter, or storing uses an
 * unset key.
 */
using ObreMex.Persistence;
using JetBrains.Annotations;

public abstract class SoundsBaseModel : ISoundsModel
{
    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    private string storageKey;
    private GOToggleeName goToggleName;

    /// <summary>
    /// Defaults to on until the stored state is loaded.
    /// </summary>
    private bool isVolumeOn = true;

    protected SoundsBaseModel()
    {
    }

    protected void SetInitialParameters(string storageKey, GOToggleeName goToggleName)
    {
        this.storageKey = storageKey;
        this.goToggleName = goToggleName;
        isVolumeOn = LoadStoredState();
    }

    public void SetVolumeOn()
    {
        isVolumeOn = true;
        StoreChanges();
        // Persistence happens before the broadcast, so listeners reacting to the signal see the
        // stored value already updated.
        toggleStateDddSignal.Dispatch(goToggleName, ToggleState.TOGGLEDON);
    }

    public void SetVolumeOff()
    {
        isVolumeOn = false;
        StoreChanges();
        toggleStateDddSignal.Dispatch(goToggleName, ToggleState.TOGGLEDOFF);
    }

    public bool IsVolumeOn()
    {
        return isVolumeOn;
    }

    private void StoreChanges()
    {
        DeepSaver.Save<bool>(isVolumeOn, storageKey);
    }

    private bool LoadStoredState()
    {
        // If nothing is stored under the key, for example on a first run, volume starts on.
        if (!DeepSaver.Load(out bool ret, storageKey)) ret = true;
        return ret;
    }
}
