/*
 * Wires the video notification view to booster events, and each handler forwards its arguments
 * unchanged to the matching VideoNotificationManagerView method. The mediator owns the listener
 * lifetime: it adds four listeners on register and removes the same four on removal.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

public class VideoNotificationManagerMediator : Mediator
{
    [Inject]
    public VideoNotificationManagerView videoNotificationManagerView { get; set; }

    [Inject]
    public BoostersQuantityInitializedDDDSignal boostersQuantityInitializedDddSignal { get; set; }

    [Inject]
    public BoosterSettedInSceneDDDSignal boosterSettedInSceneDddSignal { get; set; }

    [Inject]
    public BoosterQuantityUpdatedDDDSignal boosterQuantityUpdatedDddSignal { get; set; }

    [Inject]
    public BoostersRemovedFromSceneDDDSignal BoostersRemovedFromSceneDddSignal { get; set; }

    public override void OnRegister()
    {
        // Init runs before the listeners attach, so the static instance and the per-game video
        // roll exist before any booster event arrives.
        videoNotificationManagerView.Init();
        boostersQuantityInitializedDddSignal.AddListener(BoostersInitialized);
        boosterSettedInSceneDddSignal.AddListener(AddBooster);
        boosterQuantityUpdatedDddSignal.AddListener(UpdateBoosterQuantity);
        BoostersRemovedFromSceneDddSignal.AddListener(RemoveBooster);
    }

    public override void OnRemove()
    {
        // Each removal must match an AddListener in OnRegister, or a removed mediator would keep
        // receiving booster events.
        boostersQuantityInitializedDddSignal.RemoveListener(BoostersInitialized);
        boosterSettedInSceneDddSignal.RemoveListener(AddBooster);
        boosterQuantityUpdatedDddSignal.RemoveListener(UpdateBoosterQuantity);
        BoostersRemovedFromSceneDddSignal.RemoveListener(RemoveBooster);
    }

    private void BoostersInitialized()
    {
        videoNotificationManagerView.BoostersInitialized();
    }

    /// <summary>
    /// AddBooster in the view uses Dictionary.Add, so it throws on a booster id that is already
    /// registered.
    /// </summary>
    private void AddBooster(IDBoosterInGp idBoosterInGp, GameObject boosterGO)
    {
        videoNotificationManagerView.AddBooster(idBoosterInGp, boosterGO);
    }

    private void RemoveBooster(List<IDBoosterInGp> idBoosters)
    {
        videoNotificationManagerView.RemoveBooster(idBoosters);
    }

    private void UpdateBoosterQuantity(IDBoosterInGp idBoosterInGp, int quantity)
    {
        videoNotificationManagerView.UpdateBoosterQuantity(idBoosterInGp, quantity);
    }
}
