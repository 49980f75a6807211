/*
 * Passes wheel spin events to the spin manager view: OnRegister initializes the view, which runs
 * the first availability check, and subscribes; each spin calls TrippyWheelSpinned, and OnRemove
 * unsubscribes.
 */
using strange.extensions.mediation.impl;

public class TrippyWheelAvailableSpinManagerMediator : Mediator
{
	[Inject]
	public TrippyWheelAvailableSpinManagerView trippyWheelAvailableSpinManagerView { get; set; }
	
	[Inject]
	public SpinWheelDCDSignal spinWheelDcdSignal { get; set; }

	public override void OnRegister()
	{		
		trippyWheelAvailableSpinManagerView.Init();
		spinWheelDcdSignal.AddListener(TrippyWheelSpinned);
	}
	
	public override void OnRemove()
	{
		spinWheelDcdSignal.RemoveListener(TrippyWheelSpinned);
	}

	void TrippyWheelSpinned()
	{
		trippyWheelAvailableSpinManagerView.TrippyWheelSpinned();
	}
}
