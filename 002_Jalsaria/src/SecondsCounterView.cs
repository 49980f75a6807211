/*
 * Drives the lives timer. While the model is active, it adds up frame time and calls oneSecondTick
 * each time a new whole second is crossed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SecondsCounterView : View {

	private float prevSeconds;
	private float seconds = 0;

	[Inject]
	public ITimerLivesModel timerLivesModel{ get; set; }

	private void Update ()
    {
		if (timerLivesModel.isActive ()) {
			countOneSecond ();
		}
	}

	private void countOneSecond()
    {
		seconds = seconds + Time.deltaTime;
		if ((int)seconds > prevSeconds) {
			timerLivesModel.oneSecondTick ();
			prevSeconds = seconds;
		}
	}
}
