/*
 * The target holds while played moves are at or below the stored limit: 12 moves against a limit
 * of 12 passes.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class ByTheseMovesTargetChecker : IChecker, ITargetChecker, IByTheseMovesTargetChecker {
	[Inject]
	public IMovesCounterModel movesCounter { get; set; }

	[Inject]
	public IByThanTheseMovesModel byThanTheseMovesModel { get; set; }

	public bool check(){
		return movesCounter.getLordePlayedMoves () <= byThanTheseMovesModel.getTargetMoves ();
	}
}
