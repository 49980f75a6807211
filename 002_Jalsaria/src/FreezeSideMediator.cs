/*
 * Connects a FreezeSideView to the side freeze command. A box collision dispatches
 * FreezeSideUseSignal with the tool data and this mediator, and the command later calls
 * useThePowerVisually on it.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FreezeSideMediator : Mediator
{
    [Inject]
	public FreezeSideView freezeSideView { get; set; }
	[Inject]
	public FreezeSideUseSignal freezeSideSignal { get; set; }

	public override void OnRegister()
    {
        // init tags the shared behavior as FREEZE_SIDE before any collision can be forwarded.
        freezeSideView.init();
        freezeSideView.commonMtBehavior.iCollidedWithBox.AddListener(this.tryToUseMagicBall);
	}

    public override void OnRemove()
    {
        // Unsubscribing keeps a removed mediator from reacting to later collisions.
        freezeSideView.commonMtBehavior.iCollidedWithBox.RemoveListener(this.tryToUseMagicBall);
    }

    private void tryToUseMagicBall()
    {
        freezeSideSignal.Dispatch(freezeSideView.commonMtBehavior.movingMtTo, this);
    }

	public void backToParent ()
	{
        freezeSideView.commonMtBehavior.BackToParentPosition ();
    }

	public void useThePowerVisually()
	{
        freezeSideView.freezeAllNumesInSide();
	}
}
