using strange.extensions.command.impl;

/// <summary>
/// Shared flow of a magic tool dropped on a board box. The box comes from the name of the box
/// object hit. A tool may be used only on a full, unfrozen box; otherwise it goes back. A player's
/// use plays the sound, runs the power, charges a bought tool and lets the game go on; a boss's
/// use only runs the power, since the boss powers view goes on once every power has landed.
/// Subclasses set the sound in InitOperations and do the power in ActualExecutionOfPower.
/// </summary>
public abstract class CommonMTUseCommand<TMediator, TModel> : Command
	where TMediator : IMTmediator
	where TModel : IBoosterModel
{
	protected IDBoxes idBox;
	protected int xRow;
	protected int xCol;
	protected string soundOfVisuallyUsage;

	[Inject]
	public MovingMT_TO movingMtTo { get; set; }

	[Inject]
	public TMediator mtMediator { get; set; }

	[Inject]
	public TModel magicToolModel { get; set; }

	[Inject]
	public IBoxableChecker boxableChecker { get; set; }

	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }

	[Inject]
	public IMatrixNumes matrixNumes { get; set; }

	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }

	[Inject]
	public IMTShopPossiblyUsedModel mtShopPossiblyUsedModel { get; set; }

	[Inject]
	public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

	[PostConstruct]
	public void PostConstruct()
	{
		idBox = GONamesBijector.getIDBoxFromBoxGOName(movingMtTo.ArrivingGO.name);
		xRow = matrixBoxes.getMatrixRowFromIDBox(idBox);
		xCol = matrixBoxes.getMatrixColumnFromIDBox(idBox);
	}

	public override void Execute()
	{
		if (!boxableChecker.isMagicToolUsable(idBox))
		{
			mtMediator.powerCannotBeUsed();
			return;
		}

		InitOperations();

		if (movingMtTo.IsBossPower)
		{
			ActualExecutionOfPower();
			return;
		}

		currentTurnInfoModel.SetPlayerCanMove(false);
		playSoundFxDddSignal.Dispatch(soundOfVisuallyUsage);
		ActualExecutionOfPower();

		// Charged only after the power has been used; a bought tool may leave the moves untouched.
		GoOnWithTheGameTO goOnWithTheGameTO = new GoOnWithTheGameTO(movingMtTo.MoveOrigin);
		goOnWithTheGameTO.DecreaseMovesForPInThisTurn =
			mtShopPossiblyUsedModel.ifShoppedDecrementMTQuantityAndReturnMovesPolicy(movingMtTo.MoveOrigin, magicToolModel);
		goOnWithTheGameSignal.Dispatch(goOnWithTheGameTO);
	}

	protected abstract void InitOperations();

	protected abstract void ActualExecutionOfPower();

	protected void UseThePowerVisually(IMTPowerParam powerParam)
	{
		mtMediator.useThePower(powerParam);
	}
}
