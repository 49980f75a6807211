/*
 * Connects a FreezeOneNumeView to the use command. A collision with a box fires a
 * FreezeOneNumeUseSignal carrying the moving tool's data and this mediator, so the command can
 * call back for the visuals.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FreezeOneNumeMediator : Mediator
{
    [Inject]
	public FreezeOneNumeView freezeOneNumeView { get; set; }
	[Inject]
	public FreezeOneNumeUseSignal freezeOneNumeSignal { get; set; }

	public override void OnRegister()
    {
        // init must run before listening, because it tags the shared behavior with this tool's id.
        freezeOneNumeView.init();
        freezeOneNumeView.commonMtBehavior.iCollidedWithBox.AddListener(this.tryToUseMagicBall);
	}

    public override void OnRemove()
    {
        // Removes the listener so a removed view no longer dispatches use signals.
        freezeOneNumeView.commonMtBehavior.iCollidedWithBox.RemoveListener(this.tryToUseMagicBall);
    }

    private void tryToUseMagicBall()
    {
        freezeOneNumeSignal.Dispatch(freezeOneNumeView.commonMtBehavior.movingMtTo, this);
    }

	public void backToParent ()
	{
        freezeOneNumeView.commonMtBehavior.BackToParentPosition ();
    }

	public void useThePowerVisually()
	{
        freezeOneNumeView.freezeNume();
	}
}
