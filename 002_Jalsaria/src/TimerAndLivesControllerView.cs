/*
 * Saves the timer seconds and the wall-clock time whenever the app pauses or quits, and rebuilds
 * the timer and lives after a resume. TimerAndLivesInitializerCommand reads back the saved
 * "timerappclosed" and "appclosed" keys to work out how long the app was away.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.Persistence;
using System;
using strange.extensions.signal.impl;

public class TimerAndLivesControllerView : View {

	[Inject]
	public ITimerLivesModel timerLivesModel{ get; set; }
	[Inject]
	public TimerAndLivesInitializerSignal timerAndLivesInitializerSignal { get; set; }

	private bool itReturnedFromPause;
	private bool itWentOnPauseAtLeastOneTime;

	private int currentTimerSeconds;


	private void Update()
    {
		// The resume work runs here, once per return from a pause. The first flag keeps a
		// not-paused status that arrives before any real pause from triggering it.
		if (itWentOnPauseAtLeastOneTime && itReturnedFromPause) {
			if (timerAndLivesInitializerSignal != null) {
				itReturnedFromPause = false;
				timerAndLivesInitializerSignal.Dispatch ();
			}
		}
	}

    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            currentTimerSeconds = timerLivesModel.getCurrentSeconds();
            DeepSaver.Save<int>((object)currentTimerSeconds, "timerappclosed", "defaultregion");
            DeepSaver.Save<DateTime>((object)DateTime.Now, "appclosed", "defaultregion");
            itWentOnPauseAtLeastOneTime = true;
        }
        else
            itReturnedFromPause = true;
    }

    private void OnApplicationQuit()
    {
        currentTimerSeconds = timerLivesModel.getCurrentSeconds();
        DeepSaver.Save<int>((object)currentTimerSeconds, "timerappclosed", "defaultregion");
        DeepSaver.Save<DateTime>((object)DateTime.Now, "appclosed", "defaultregion");
    }
}
