/*
 * Connects a dice view to the command layer. On registration it initialises the view and
 * subscribes to its box and gate collision events. Those events become DiceUseSignal and
 * DiceGateUsageSignal dispatches that carry the tool's transfer object and this mediator, so the
 * commands can call back through backToParent, powerCannotBeUsed and useThePower.
 */
using UnityEngine;
using DG.Tweening;
using strange.extensions.signal.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;


public class DiceMediator : Mediator, IMTmediator
{
	[Inject]
	public DiceView diceView
	{
		get;
		set;
	}

	[Inject]
	public DiceUseSignal diceUseSignal
	{
		get;
		set;
	}

	[Inject]
	public DiceGateUsageSignal diceGateUsageSignal
	{
		get;
		set;
	}

	public DiceMediator ()
	{
	}

	#region implemented abstract members of Mediator

	public override void OnRegister()
	{
		diceView.init();
		diceView.commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
		diceView.commonMtBehavior.iCollidedWithGate.AddListener(tyrUseInGate);
	}

	public override void OnRemove()
	{ 
		// Removes the same handlers added in OnRegister, so a removed mediator stops dispatching
		// signals.
		diceView.commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
		diceView.commonMtBehavior.iCollidedWithGate.RemoveListener(tyrUseInGate);
    }

	private void tryToUseMagicBall()
	{
		diceUseSignal.Dispatch(diceView.commonMtBehavior.movingMtTo, this);
	}

	private void tyrUseInGate()
	{
		diceGateUsageSignal.Dispatch(diceView.commonMtBehavior.movingMtTo, this);
	}

	public void backToParent()
	{
		diceView.commonMtBehavior.BackToParentPosition();
	}

	public void powerCannotBeUsed()
	{
		this.backToParent();
	}
	#endregion

	#region IMTmediator implementation

	public void useThePower(IMTPowerParam powerParam)
	{
		// The param must be a DicePowerParam; any other IMTPowerParam makes this cast throw
		// InvalidCastException.
		DicePowerParam dicePowerParam = (DicePowerParam)powerParam;

	    diceView.changeNumberNume(dicePowerParam.NewNumeModel, dicePowerParam.idSideOfUse );
	}
	#endregion
}
