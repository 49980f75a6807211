/*
 * Connects a boomerang view to the use signal. On collision with a box it dispatches
 * BoomerangUseSignal with the move target and itself, so the receiver can call back useThePower to
 * play the erase on the view, or powerCannotBeUsed to return the tool to its parent position.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class BoomerangMediator : Mediator, IMTmediator
{
	[Inject]
	public BoomerangView boomerangView { get; set; }

	[Inject]
	public BoomerangUseSignal boomerangSignal { get; set; }

	public override void OnRegister()
	{
		boomerangView.init();
		boomerangView.commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
	}

	public override void OnRemove()
	{
		boomerangView.commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
	}

	private void tryToUseMagicBall()
	{
		boomerangSignal.Dispatch(boomerangView.commonMtBehavior.movingMtTo, this);
	}

	public void backToParent()
	{
		boomerangView.commonMtBehavior.BackToParentPosition();
	}

	public void useThePowerVisually(List<string> boxNames)
	{
	}

	public void powerCannotBeUsed()
	{
		backToParent();
	}

	public void useThePower(IMTPowerParam powerParam)
	{
		// The cast throws InvalidCastException for any other parameter type.
		BoomerangPowerParam boomerangPowerParam = (BoomerangPowerParam)powerParam;
		boomerangView.boomerangEraseNumes(boomerangPowerParam.boxToEmpty, boomerangPowerParam.idSideOfUse, boomerangPowerParam.idBoxOfUse);
	}
}
