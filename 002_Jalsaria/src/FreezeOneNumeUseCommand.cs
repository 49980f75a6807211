/*
 * Applies the single freeze tool. PostConstruct turns the arrival box's name into a row and
 * column, then Execute adds three frozen moves to that box and plays the tool animation. The game
 * is resumed only when the power is not a boss power.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class FreezeOneNumeUseCommand : Command
{

    [Inject]
	public MovingMT_TO movingMtTo { get; set; }
	[Inject]
	public FreezeOneNumeMediator freezeOneNumeMediator { get; set; }
	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }
	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

	private IDBoxes idBox;
	private int xRow;
	private int xCol;

	[PostConstruct]
	public void PostConstruct()
	{
		// Runs after injection and before Execute, so movingMtTo is already set when ArrivingGO is
		// read.
		this.idBox = GONamesBijector.getIDBoxFromBoxGOName(movingMtTo.ArrivingGO.name);
		this.xRow = matrixFreeze.getMatrixRowFromIDBox(idBox);
		this.xCol = matrixFreeze.getMatrixColumnFromIDBox(idBox); 
	}

	public override void Execute()
	{
		// Boss attacks skip GoOnWithTheGameSignal; only the normal flow resumes play from the move
		// origin.
		if (movingMtTo.IsBossPower)
		{
			BossAttack();
		}
		else
		{
			NormalFlow();
		}
	}

	private void CommonFlow()
	{
		matrixFreeze.increaseMovesToBeFreezeBox(xRow, xCol, FreezeMoves.FREEZE_ONE_NUME_MOVES);
		freezeOneNumeMediator.useThePowerVisually();
	}

	private void NormalFlow()
	{
		CommonFlow();
		goOnWithTheGameSignal.Dispatch(new GoOnWithTheGameTO(movingMtTo.MoveOrigin));
	}

	private void BossAttack()
	{
		CommonFlow();
	}
}
