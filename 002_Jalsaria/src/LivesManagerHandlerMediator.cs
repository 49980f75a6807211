/*
 * Routes the three shared lives signals to LivesManagerHandlerView. Increase, decrease and
 * lift-purchased each call the matching view method, with no extra logic. The view's Init runs
 * before the listeners are added. All three listeners are removed in OnRemove, so the
 * cross-context signals no longer reach a destroyed view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class LivesManagerHandlerMediator : Mediator
{

    [Inject]
    public LivesManagerHandlerView livesManagerHandlerView { get; set; }
    [Inject]
    public IncreaseLivesDDDSignal increaseLivesDddSignal { get; set; }
    [Inject]
    public DecreaseLivesDDDSignal decreaseLivesDddSignal { get; set; }
    [Inject]
    public LiftLivesPurchasedDDDSignal liftLivesPurchasedDddSignal { get; set; }

    public override void OnRegister()
    {
        livesManagerHandlerView.Init();
        increaseLivesDddSignal.AddListener(IncreaseLives);
        decreaseLivesDddSignal.AddListener(DecreaseLives);
        liftLivesPurchasedDddSignal.AddListener(LiftLivesPurchased);
    }

    public override void OnRemove()
    {
        increaseLivesDddSignal.RemoveListener(IncreaseLives);
        decreaseLivesDddSignal.RemoveListener(DecreaseLives);
        liftLivesPurchasedDddSignal.RemoveListener(LiftLivesPurchased);
    }

    private void IncreaseLives()
    {
        livesManagerHandlerView.IncreaseLives();
    }

    private void DecreaseLives()
    {
        livesManagerHandlerView.DecreaseLives();
    }

    private void LiftLivesPurchased()
    {
        livesManagerHandlerView.LiftLivesPurchased();
    }
}
