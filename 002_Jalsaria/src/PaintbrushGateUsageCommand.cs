/*
 * Recolors the nume held in a gate with the paintbrush. If the gate model holds a nume, it blocks
 * player movement, gets a new color from the power chooser, plays the sound and the effect through
 * the mediator, then settles shop use and tells the game to continue. If the gate is empty, the
 * tool goes back to its parent position.
 */
using strange.extensions.command.impl;
using strange.extensions.injector.api;

public class PaintbrushGateUsageCommand : Command
{
	private GoOnWithTheGameTO goOnWithTheGameTO;

	[Inject]
	public MovingMT_TO movingMtTo {
		get;
		set;
	}

	[Inject]
	public PaintbrushMediator paintbrushMediator {
		get;
		set;
	}

	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal{
		get;
		set;
	}

	[Inject]
	public IMTShopPossiblyUsedModel mtShopPossiblyUsedModel{
		get;
		set;
	}

	[Inject]
	public IPaintbrushModel paintbrushModel
	{
		get;
		set;
	}

	[Inject]
	public IPaintbrushPowerChooser paintbrushPowerChooser {
		get;
		set;
	}

	[Inject]
	public IGateModel gateModel {
		get;
		set;
	}

	[Inject]
	public PlaySoundFxDDDSignal PlaySoundFxDddSignal  { get; set; }

	[Inject]
	public ICurrentTurnInfoModel currentTurnInfoModel {
		get;
		set;
	}

	[PostConstruct]
	public void Postor()
	{
		// PostConstruct runs after injection, so movingMtTo is already set here; the continuation
		// object is built once with that move origin.
		goOnWithTheGameTO = new GoOnWithTheGameTO (movingMtTo.MoveOrigin);
	}

	public override void Execute ()
	{
		if(gateModel.isThereNume())
		{
			currentTurnInfoModel.SetPlayerCanMove(false);
			actualUsageOfThePower ();
			exitOperations ();
		}
		else{
			paintbrushMediator.backToParent();
		}
	}

	private void actualUsageOfThePower()
	{
		NumeModel numeToBeChanged = gateModel.getNume();

		NumeModel newNume = numeToBeChanged;
		// Every branch of GetColorForGate leaves out the nume's current color, so the color it
		// returns differs from the old one.
		GameColors newColor = paintbrushPowerChooser.GetColorForGate(numeToBeChanged);
		newNume.Color = newColor;
		numeToBeChanged.Color = newColor;

		PlaySoundFxDddSignal.Dispatch ("PaintbrushUse");
		paintbrushMediator.useThePower(newNume);
	}

	private void exitOperations()
	{
		// The flag must be filled in before the dispatch, because the signal carries this same
		// object.
		goOnWithTheGameTO.DecreaseMovesForPInThisTurn = mtShopPossiblyUsedModel.ifShoppedDecrementMTQuantityAndReturnMovesPolicy(movingMtTo.MoveOrigin, paintbrushModel);
		goOnWithTheGameSignal.Dispatch (goOnWithTheGameTO);
	}
}
