/*
 * Copies three inspector flags into the shared toggler model when the view wakes. The model is
 * read only after base.Awake has run, and the copy happens once.
 */
using UnityEngine;

public class AppComponentsToggler : strange.extensions.mediation.impl.View
{
    public bool DalravoToggler;

    public bool VideoAdsToggler;

    public bool FacebookToggler;

    [Inject]
    public ITrippyComponentsTogglerModel trippyComponentsTogglerModel { get; set; }

    protected override void Awake()
    {
        base.Awake();
        this.trippyComponentsTogglerModel.Dalravo= this.DalravoToggler;
        this.trippyComponentsTogglerModel.AdsVideo = this.VideoAdsToggler;
        this.trippyComponentsTogglerModel.Facebook = this.FacebookToggler;
    }
}
