/*
 * Connects the super paintbrush view to its use signal. When the view's shared behavior reports a
 * box collision, the mediator dispatches the move target together with itself. Its public methods
 * then let the handler either return the tool to its parent position or play the paint animation
 * with the computed parameters.
 */
using strange.extensions.mediation.impl;
using UnityEngine.Events;
using strange.extensions.injector.api;

public class SuperPaintbrushMediator : Mediator, IMTmediator
{
	[Inject]
    public SuperPaintBrushView superPaintbrushView { get; set; }

    [Inject]
    public SuperPaintbrushUseSignal superPaintbrushSignal { get; set; }


    public override void OnRegister()
    {
		superPaintbrushView.Init();
	    // CommonMtBehavior is read from the view, which fills it in its own Awake.
	    superPaintbrushView.CommonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
    }

    public override void OnRemove()
    {
	    superPaintbrushView.CommonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
    }

    private void tryToUseMagicBall() {
	    superPaintbrushSignal.Dispatch(superPaintbrushView.CommonMtBehavior.movingMtTo, this);
    }

    public void backToParent() {
	    superPaintbrushView.CommonMtBehavior.BackToParentPosition();
    }

    public void powerCannotBeUsed() {
	    backToParent();
    }

	public void useThePower(IMTPowerParam powerParam) {
		// A direct cast, so any other IMTPowerParam type throws InvalidCastException.
		SuperPaintbrushPowerParam tempPowerParam = (SuperPaintbrushPowerParam) powerParam;
		superPaintbrushView.UseThePowerVisually(tempPowerParam.idSideOfUse, tempPowerParam.idBoxesOfUse, tempPowerParam.newColorOfSide, tempPowerParam.boxToHit);
    }
}
