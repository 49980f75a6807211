/*
 * Holds shared per-turn state behind IGameState: where the last move came from, whether this
 * turn's move should decrement the move count, the swapper mediator in use and a cached array of
 * other board numes for swapping. Callers set and read each value; nothing here derives or
 * validates them.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class GameState : IGameState {

	private MoveOrigin lastMoveOrigin;
	private bool moveDecrementInThisTurn = true;
	private SwapperMediator currentSwapMediatorUsed;
	private FullNumeView[] otherNumesOnBoardCache4Swap;

	public GameState () {
	}

	public SwapperMediator CurrentSwapMediator {
		get {
			return currentSwapMediatorUsed;
		}
		set {
			currentSwapMediatorUsed = value;
		}
	}

	public FullNumeView[] OtherNumesOnBoardCache4Swap {
		set {
			otherNumesOnBoardCache4Swap = value;
		}
		get {
			return otherNumesOnBoardCache4Swap;
		}
	}

	public void setMoveOrigin(MoveOrigin lastMoveOrigin){
		this.lastMoveOrigin = lastMoveOrigin;
	}

	public MoveOrigin GetMoveOrigin(){
		return lastMoveOrigin;
	}

	public void setMoveDecrementPolicy(bool decrementa){
		moveDecrementInThisTurn = decrementa;
	}
	
	public bool getMoveDecrementPolicy() {
		return moveDecrementInThisTurn;
	}

	/// <summary>
	/// Restores the default of decrementing, the same value the field starts with.
	/// </summary>
	public void resetPolicy(){
		moveDecrementInThisTurn = true;
	}

}
