/*
 * Decides when the wheel may spin again, based on a persisted next-spin time. A spin marks it
 * unavailable, saves the current time plus the waiting time, and starts a countdown. The model
 * becomes available when that countdown ends or when a later check finds the saved time has
 * passed. The countdown stops on pause, and the check runs again on resume.
 */
using System;
using ObreMex.Persistence;
using strange.extensions.mediation.impl;
using UnityEngine;
using View = strange.extensions.mediation.impl.View;

[RequireComponent(typeof (SimpleCountDowner))]
public class TrippyWheelAvailableSpinManagerView : View
{
	SimpleCountDowner countdownForNewSpin;

	[Inject]
	public ITrippyWheelModel trippyWheelModel { get; set; }

	public void Init()
	{
		countdownForNewSpin = GetComponent<SimpleCountDowner>();
		countdownForNewSpin.TimerElapsed += CountdownEnded;
		SpinAvailableLogic();
	}

	void SpinAvailableLogic()
	{
		DateTime nextSpinDate;
		if (DeepSaver.Load(out nextSpinDate, "trippywheelnewspindate", "defaultregion"))
		{
			if (DateTime.Now >= nextSpinDate)
			{
				trippyWheelModel.SetSpinAvailable(true);
			}
			else
			{
				countdownForNewSpin.StartCountdown(nextSpinDate - DateTime.Now);
			}
		}
		else
		{
			// With no saved time, as before the first spin, the wheel is available.
			trippyWheelModel.SetSpinAvailable(true);
		}
	}

	void CountdownEnded()
	{
		trippyWheelModel.SetSpinAvailable(true);
	}

	void OnApplicationPause(bool isPaused)
	{
		if (isPaused)
		{
			countdownForNewSpin.Stop();
		}
		else
		{
			SpinAvailableLogic();
		}
	}

	public void TrippyWheelSpinned()
	{
		countdownForNewSpin.Stop();
		trippyWheelModel.SetSpinAvailable(false);
		DateTime nextSpinTime = DateTime.Now + TrippyWheelSettings.WAITING_TIME_FOR_NEXT_SPIN;
		DeepSaver.Save<DateTime>(nextSpinTime, "trippywheelnewspindate", "defaultregion");
		SpinAvailableLogic();
	}
}
