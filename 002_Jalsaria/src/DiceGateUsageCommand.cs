/*
 * Handles a dice dropped on the gate. When the gate model holds a nume, it blocks player movement
 * and picks a new number for that nume through the dice power chooser. It writes the number into
 * the gate nume, plays the use sound and asks the dispatching DiceMediator to animate the change.
 * It then dispatches GoOnWithTheGameSignal with a transfer object built from the tool's move
 * origin. With no nume at the gate, the mediator only sends the dice back to its parent position,
 * and the continue signal is not dispatched.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class DiceGateUsageCommand : Command
{
	private GoOnWithTheGameTO goOnWithTheGameTO;

	[Inject]
	public MovingMT_TO movingMtTo
	{
		get;
		set;
	}

	[Inject]
	public DiceMediator diceMediator
	{
		get;
		set;
	}

	[Inject]
	public IGateModel gateModel
	{
		get;
		set;
	}

	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal
	{
		get;
		set;
	}

	[Inject]
	public IMTShopPossiblyUsedModel mtShopPossiblyUsedModel
	{
		get;
		set;
	}

	[Inject]
	public IDiceModel diceModel
	{
		get;
		set;
	}

	[Inject]
	public IDicePowerChooser dicePowerChooser
	{
		get;
		set;
	}

	[Inject]
	public PlaySoundFxDDDSignal PlaySoundFxDddSignal
	{
		get;
		set;
	}

	[Inject]
	public ICurrentTurnInfoModel currentTurnInfoModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void Postor()
	{
		// Built in PostConstruct rather than a field initializer because movingMtTo is only set
		// once injection has run.
		goOnWithTheGameTO = new GoOnWithTheGameTO(movingMtTo.MoveOrigin);
    }
	
	public override void Execute()
	{
		if (gateModel.isThereNume())
		{
			currentTurnInfoModel.SetPlayerCanMove(false);
			actualUsageOfThePower();
			exitOperations();
		}
		else
		{
			diceMediator.backToParent();
		}
	}

	private void actualUsageOfThePower()
	{
		NumeModel gateNumeModel = gateModel.getNume();


		NumeModel newNume = gateNumeModel; //with the same color
		int numberForGate = dicePowerChooser.GetNumberForGate(gateNumeModel);
		newNume.Number = numberForGate;

		gateNumeModel.Number = numberForGate;

		DicePowerParam dicePowerParam = new DicePowerParam();
		dicePowerParam.NewNumeModel = newNume;
		// NO_SIDE makes DiceView choose the jump direction at random, as it does for UP.
		dicePowerParam.idSideOfUse = IDSides.NO_SIDE;
    
		PlaySoundFxDddSignal.Dispatch("DiceUse");
		diceMediator.useThePower(dicePowerParam);
	}

	private void exitOperations()
    {
		goOnWithTheGameTO.DecreaseMovesForPInThisTurn = mtShopPossiblyUsedModel.ifShoppedDecrementMTQuantityAndReturnMovesPolicy(movingMtTo.MoveOrigin, diceModel);

		goOnWithTheGameSignal.Dispatch(goOnWithTheGameTO);
    }
}
