/*
 * Always adds one Lorde played move to the moves counter model, and lowers available moves only
 * when the injected flag is true.
 */
using strange.extensions.command.impl;

public class IncreaseLordeMovesMaybeDecreaseAvailableMovesCommand : Command
{
	[Inject]
	public bool decreaseAvailableMovesInThisTurn { get; set;}

	[Inject]
	public IMovesCounterModel movesCounterModel{ get; set; }

	public override void Execute () 
	{
		movesCounterModel.increaseLordePlayedMoves();

		if(decreaseAvailableMovesInThisTurn)
		{
			movesCounterModel.decreaseAvailableMoves();
		}
	}
}
