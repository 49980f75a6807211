/*
 * Connects LivesPanelView to the timer, refill and lives-quantity signals, passing each payload
 * straight to the matching view method. Listeners are added on register and on spawn, and removed
 * on remove and on despawn. areListenerAdded guards both directions, so repeated calls neither
 * subscribe twice nor remove twice.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LivesPanelMediator : Mediator
{
    [Inject]
    public LivesPanelView LivesPanelView { get; set; }

    [Inject]
    public RefillLivesSignal refillLivesSignal { get; set; }
    [Inject]
    public TimerChangedDDDSignal timerChangedDDDSignal { get; set; }

    [Inject]
    public LivesQuantityUpdatedDDDSignal livesQuantityUpdatedDDDSignal { get; set; }

    /// <summary>
    /// Shared guard between the register/remove path and the spawn/despawn path.
    /// </summary>
    private bool areListenerAdded;
    public override void OnRegister()
    {
        LivesPanelView.init();

        AddListener();
    }

    public override void OnRemove()
    {
        RemoveListener();
    }

    public void OnSpawned()
    {
        AddListener();
    }

    public void OnDespawned()
    {
        RemoveListener();
    }

    private void AddListener()
    {
        if (!areListenerAdded)
        {
            timerChangedDDDSignal.AddListener(onTimerUpdate);
            refillLivesSignal.AddListener(onRefillLives);
            livesQuantityUpdatedDDDSignal.AddListener(updateVisualMode);

            areListenerAdded = true;
        }
    }

    private void RemoveListener()
    {
        if (areListenerAdded)
        {
            timerChangedDDDSignal.RemoveListener(onTimerUpdate);
            refillLivesSignal.RemoveListener(onRefillLives);
            livesQuantityUpdatedDDDSignal.RemoveListener(updateVisualMode);

            areListenerAdded = false;
        }
    }

    private void onTimerUpdate(string timeString)
    {
        LivesPanelView.OnTimeUpdate(timeString);
    }

    private void onRefillLives()
    {
        LivesPanelView.OnRefillLives();
    }

    private void updateVisualMode(int currentLives)
    {
        LivesPanelView.OnLivesQuantityChanged(currentLives);
    }
}
