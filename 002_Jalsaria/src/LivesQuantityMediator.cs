/*
 * Shows the lives count. After the view finds its text updater, every int carried by
 * LivesQuantityUpdatedDDDSignal is passed to that updater. The listener is removed again in
 * OnRemove.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class LivesQuantityMediator : Mediator
{
    [Inject]
    public LivesQuantityView livesQuantityView { get; set; }
    [Inject]
    public LivesQuantityUpdatedDDDSignal livesQuantityUpdatedDDDSignal { get; set; }

    public override void OnRegister()
    {
        livesQuantityView.init();
        livesQuantityUpdatedDDDSignal.AddListener(onLivesUpdatedDDDSignal);
    }

    public override void OnRemove()
    {
        livesQuantityUpdatedDDDSignal.RemoveListener(onLivesUpdatedDDDSignal);
    }

    private void onLivesUpdatedDDDSignal(int value)
    {
        livesQuantityView.quantityIntTextUpdater.updateVisualTextQuantity(value);
    }

}
