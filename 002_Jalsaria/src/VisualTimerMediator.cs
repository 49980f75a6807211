/*
 * Feeds the timer label. Each formatted time from TimerChangedDDDSignal is passed to
 * VisualTimerView, and LivesAreNowFullDdDSignal switches the label to the localized full text.
 * Both listeners are added after the view's init and removed in OnRemove.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class VisualTimerMediator : Mediator {

	[Inject]
	public VisualTimerView timerBarView { get; set; }
	[Inject]
	public LivesAreNowFullDdDSignal livesAreNowFullDdDSignal { get; set; }
	[Inject]
	public TimerChangedDDDSignal timerChangedDDDSignal { get; set; }

	public override void OnRegister()
    {
        this.timerBarView.init();
        this.livesAreNowFullDdDSignal.AddListener(this.onFullLives);
        this.timerChangedDDDSignal.AddListener(this.onTimerChanged);
    }

	public override void OnRemove()
    {
        this.livesAreNowFullDdDSignal.RemoveListener(this.onFullLives);
        this.timerChangedDDDSignal.RemoveListener(this.onTimerChanged);
    }

    private void onFullLives()
    {
        this.timerBarView.LivesAreFulled();
    }

    private void onTimerChanged(string timeValue)
    {
        this.timerBarView.setTime(timeValue);
    }



}
