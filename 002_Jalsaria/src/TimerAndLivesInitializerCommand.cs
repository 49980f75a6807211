/*
 * Restores the 1800-second lives countdown and the lives count after the app was closed or paused.
 * It reads the saved close time and remaining timer seconds, then derives the new countdown and
 * the lives earned while away. The steps must run in this order because the last two read the
 * fields the first two fill.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ObreMex.Persistence;
using System;

public class TimerAndLivesInitializerCommand : Command {

	[Inject]
	public ITimerLivesModel timerLivesModel { get; set; }
	[Inject]
	public ILivesModel livesModel { get; set; }

	private int closedWindow;
	private int closedTimer;

	public override void Execute(){
		this.calculateClosedWindow ();
		this.fetchClosedTimer ();
		this.initTimer ();
		this.initLives ();
	}


	private void calculateClosedWindow()
    {
		DateTime appClosedInstant;
		if (DeepSaver.Load<DateTime> (out appClosedInstant, "appclosed", "defaultregion")) {
			DateTime appClosedDate = appClosedInstant;
			TimeSpan difference = DateTime.Now - appClosedDate;
			int secondsBetween = (int)difference.TotalSeconds;
			if (secondsBetween >= 0) {
				this.closedWindow = secondsBetween;
			}
		}
	}

	private void fetchClosedTimer()
    {
		int timerOldValue;
		if (DeepSaver.Load<int> (out timerOldValue, "timerappclosed", "defaultregion")) {
			closedTimer = timerOldValue;
		}
	}

	private void initTimer()
    {
		int value;
		if (closedTimer > closedWindow) {
			value = closedTimer - closedWindow;
		} else {
            // For example, 600 s left at close and 2500 s away gives (1800-600+2500)%1800 = 100 s
            // into the current cycle, so 1700 s remain. With nothing saved, both fields stay 0 and
            // the countdown starts at 1800.
            value = 1800 - ((1800 - closedTimer + closedWindow) % 1800);
		}
        timerLivesModel.initialize(1800, value);
	}

	private void initLives()
    {
        int actualLives;
		int oldLivesValue;
		if (DeepSaver.Load<int> (out oldLivesValue, "lives", "defaultregion")) {
			actualLives = oldLivesValue;
		} else {
			actualLives = livesModel.getMaxLives ();
		}
		actualLives += this.getClosedAppLivesRigenerated ();

		livesModel.setLives (actualLives);
	}

	private int getClosedAppLivesRigenerated(){
        // With the same numbers, 3700/1800 = 2 lives are earned. With 600 s left and only 200 s
        // away, 1400/1800 = 0. With nothing saved, 1800/1800 = 1.
        return (1800 - closedTimer + closedWindow) / 1800;
	}

}
