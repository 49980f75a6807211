/*
 * Applies the side freeze. The side is found from the parent of the arrival GameObject, turned
 * into a matrix row, and gets one extra frozen move for that whole side. It then plays the visual,
 * and it resumes the game only outside boss attacks.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class FreezeSideUseCommand : Command
{
	[Inject]
	public MovingMT_TO movingMtTo { get; set; }
	[Inject]
	public FreezeSideMediator freezeSideMediator { get; set; }
	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }
	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

	private string sideGOName;
	private IDSides idSide;
	private int xSide;

	[PostConstruct]
	public void PostConstruct()
	{
		// The side comes from the parent's name, not the box's own name, so the arrival GameObject
		// must sit under a side GameObject.
		sideGOName = movingMtTo.ArrivingGO.transform.parent.name;
		idSide = GONamesBijector.getIDSideFromSideGOName(sideGOName);
		xSide = matrixFreeze.getMatrixRowFromIDSide(idSide);
	}

	public override void Execute()
	{
		// A boss power freezes the side too but does not dispatch GoOnWithTheGameSignal.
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
		matrixFreeze.increaseMovesToBeFreezeInSide(xSide, FreezeMoves.FREEZE_SIDE_MOVES);
		freezeSideMediator.useThePowerVisually();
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
