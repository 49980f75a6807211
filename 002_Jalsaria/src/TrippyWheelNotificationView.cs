/*
 * Shows or hides the notification object on request and ties an external updater to this view's
 * lifetime. Enabling dispatches a start signal carrying this view; disabling dispatches a stop
 * signal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class TrippyWheelNotificationView : View
{
	public GameObject notificationGO;

	[Inject]
	public StartTrippyWheelNotifcationUpdaterSignal startTrippyWheelNotifcationUpdaterSignal
	{
		get;
		set;
	}

	[Inject]
	public StopTrippyWheelNotifcationUpdaterDDDSignal stopTrippyWheelNotifcationUpdaterDddSignal
	{
		get;
		set;
	}

	public void SetNotificationVisibility (bool isVisible)
	{
		notificationGO.SetActive (isVisible);
	}

	void OnEnable ()
	{
		startTrippyWheelNotifcationUpdaterSignal.Dispatch (this);
	}

	void OnDisable ()
	{
		stopTrippyWheelNotifcationUpdaterDddSignal.Dispatch ();
	}
}
