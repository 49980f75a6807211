/*
 * Decides whether a nume that hit the guanto is taken. It is taken only when the move did not
 * start from the guanto and the guanto is empty; otherwise the starting mediator is told the
 * transfer failed.
 */
using UnityEngine;
using strange.extensions.command.impl;
using GamePushing;

public class NumeCollidedWithGuantoCommand : Command
{
	[Inject]
	public MovingNumeTO movingNumeTO{get;set;}

	[Inject]
	public NumeMovedFromBoardToAddElemsSignal numeMovedFromBoardToAddElemsSignal{get;set;}

	[Inject]
	public IGuantoModel guantoModel{get;set;}

	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal{get;set;}

	[Inject]
	public AnElementIsBeingGuantedDDDSignal anElementIsBeingGuantedDDDSignal{get;set;}

	[Inject] public ICurrentTurnInfoModel currentTurnInfoModel { get; set;}

	public override void Execute ()
	{
		if(movingNumeTO.MoveOrigin != MoveOrigin.FromGuanto && guantoModel.guantoCanBeUsed())
		{
			numeMovedFromBoardToAddElemsSignal.Dispatch(movingNumeTO);
			actuallyGuantaloLogicAndVisual ();
		}
		else
		{
			movingNumeTO.StartingFullNumeMediator.numeNOTTranferedSTMSignal.Dispatch();
		}
	}

	private void actuallyGuantaloLogicAndVisual()
	{
		// Input is blocked and the guanto is marked full before the follow-up signals, so a later
		// collision is refused until makeItEmpty runs.
		currentTurnInfoModel.SetPlayerCanMove (false);

		guantoModel.makeItFull ();
		movingNumeTO.StartingFullNumeMediator.guantaTheNume ();

		anElementIsBeingGuantedDDDSignal.Dispatch ();

		goOnWithTheGameSignal.Dispatch (new GoOnWithTheGameTO (movingNumeTO.MoveOrigin));
	}


}
