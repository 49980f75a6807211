/*
 * BGM on/off model, persisted under "bgmstate", plus a flag telling whether any BGM is playing.
 */
using JetBrains.Annotations;
using UnityEngine;

public class BgmModel : SoundsBaseModel, IBgmModel
{
    /// <summary>
    /// Only holds what callers last passed to SetInPlayState; it starts false.
    /// </summary>
    private bool anyBgmInPlay;

    public BgmModel()
    {
    }

    [PostConstruct]
    public void Postor()
    {
        SetInitialParameters("bgmstate", GOToggleeName.BGMBARSTATE);
    }

    public bool AnyInPlay()
    {
        return this.anyBgmInPlay;
    }

    public void SetInPlayState(bool isInPlay)
    {
        this.anyBgmInPlay = isInPlay;
    }
}
