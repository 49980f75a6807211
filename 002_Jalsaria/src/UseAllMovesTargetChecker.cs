/*
 * Latches true the first time check finds a moves level with no moves left. It stays true on later
 * calls even if moves become available again.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class UseAllMovesTargetChecker : IChecker, ITargetChecker, IUseAllMovesTargetChecker {
	private bool reachedOnce;

	[Inject]
	public IMovesCounterModel movesCounter{ get; set; }

	public bool check(){
		reachedOnce |= movesCounter.isThisAMovesLevel () && !movesCounter.areThereAvailableMoves ();
		return reachedOnce;
	}
}
