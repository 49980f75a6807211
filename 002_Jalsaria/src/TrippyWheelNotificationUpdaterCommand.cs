/*
 * Keeps the wheel notification visible only while the wheel is unlocked and a spin is available.
 * Execute subscribes and retains the command, then sets visibility once. Each availability change
 * recomputes it, and the stop signal unsubscribes and releases the command.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class TrippyWheelNotificationUpdaterCommand : Command
{
	[Inject]
	public TrippyWheelNotificationView trippyWheelNotificationView { get; set; }	

	[Inject]
    public TrippyWheelAvailableSpinStateChangedDDDSignal trippyWheelAvailableSpinStateChangedDddSignal { get; set; }
    
	[Inject]
    public StopTrippyWheelNotifcationUpdaterDDDSignal stopTrippyWheelNotifcationUpdaterDddSignal { get; set; }

    [Inject]
    public ITrippyWheelModel trippyWheelModel { get; set; }

    public override void Execute()
    {
		AddListenersAndRetain();
		SetNotificationVisibility();
	}

	void SetNotificationVisibility()
	{
		// The lock is re-read on each recompute, but only availability changes trigger one.
		bool shouldBeVisible = !trippyWheelModel.IsWheelLocked() && trippyWheelModel.IsSpinAvailable();

		trippyWheelNotificationView.SetNotificationVisibility(shouldBeVisible);
	}

	void SpinAvailableStateChanged()
	{
		SetNotificationVisibility();
	}

	void UpdaterStopped()
	{
		RemoveListenersAndRelease();
	}

	void AddListenersAndRetain()
	{
		trippyWheelAvailableSpinStateChangedDddSignal.AddListener(SpinAvailableStateChanged);
		stopTrippyWheelNotifcationUpdaterDddSignal.AddListener(UpdaterStopped);

		// Without Retain the command would be released after Execute while still listening.
		Retain();
	}

	void RemoveListenersAndRelease()
	{
		trippyWheelAvailableSpinStateChangedDddSignal.RemoveListener(SpinAvailableStateChanged);
		stopTrippyWheelNotifcationUpdaterDddSignal.RemoveListener(UpdaterStopped);

		Release();
	}
}
