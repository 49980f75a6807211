/*
 * Initialises BraretraSwipeHintView on registration and hides its hint immediately whenever
 * TakeShootButtonPressedDDDSignal fires. The listener is dropped in OnRemove.
 */
using strange.extensions.mediation.impl;

public class BraretraSwipeHintMediator : Mediator {

	[Inject]
	public BraretraSwipeHintView BraretraSwipeHintView{ get; set;}

	[Inject]
	public TakeShootButtonPressedDDDSignal takeShootButtonPressedDddSignal{ get; set;}

	public override void OnRegister ()
	{
		this.BraretraSwipeHintView.Init ();

		takeShootButtonPressedDddSignal.AddListener (HideSwipeHint);
	}

	public override void OnRemove ()
	{
		takeShootButtonPressedDddSignal.RemoveListener (HideSwipeHint);
	}

	private void HideSwipeHint(){
		// HideImmediately does nothing unless the hint is currently showing.
		this.BraretraSwipeHintView.HideImmediately ();
	}
}
