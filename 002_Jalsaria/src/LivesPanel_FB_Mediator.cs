/*
 * Connects the lives panel view to three signals (timer text changes, lives refills and lives
 * count changes) and forwards each to the matching view method. Listeners are added on
 * registration or when OnSpawned is called, and removed on removal or OnDespawned.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class LivesPanel_FB_Mediator : Mediator {

	[Inject]
	public LivesPanel_FB_View livesPanel_FB_View {
		get;
		set;
	}

	[Inject]
	public RefillLivesSignal refillLivesSignal {
		get;
		set;
	}

	[Inject]
	public  TimerChangedDDDSignal timerChangedDDDSignal {
		get;
		set;
	}

	[Inject]
	public  LivesQuantityUpdatedDDDSignal livesQuantityUpdatedDDDSignal {
		get;
		set;
	}

	/// <summary>
	/// Prevents adding the listeners twice when both OnRegister and OnSpawned run, and prevents
	/// removing them when none are attached.
	/// </summary>
	private bool areListenerAdded = false;

	public override void OnRegister(){
		AddListener ();
	}

	public override void OnRemove(){
		RemoveListener ();
	}

	public void OnSpawned()
	{
		AddListener ();	
	}

	public void OnDespawned()
	{
		RemoveListener ();
	}

	private void AddListener(){
		if (!areListenerAdded) {
			
			timerChangedDDDSignal.AddListener (onTimerUpdate);

			refillLivesSignal.AddListener (onRefillLives);

			livesQuantityUpdatedDDDSignal.AddListener (updateVisualMode);

			areListenerAdded = true;
		}
	}

	private void RemoveListener(){
		if (areListenerAdded) {
			
			timerChangedDDDSignal.RemoveListener (onTimerUpdate);

			refillLivesSignal.RemoveListener (onRefillLives);

			livesQuantityUpdatedDDDSignal.RemoveListener (updateVisualMode);

			areListenerAdded = false;
		}
	}


	private void onTimerUpdate(string timeString){
		livesPanel_FB_View.OnTimeUpdate (timeString);
	}

	private void onRefillLives(){
		livesPanel_FB_View.OnRefillLives ();
	}

	private void updateVisualMode(int currentLives){
		livesPanel_FB_View.OnLivesQuantityChanged (currentLives);
	}

}
