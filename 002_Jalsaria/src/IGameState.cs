/// <summary>
/// Shared gameplay state: the origin of a move, a resettable move-decrement policy, the current
/// swap mediator and a cached array of other numes used for swaps.
/// </summary>
public interface IGameState {



    MoveOrigin GetMoveOrigin();
    void setMoveOrigin(MoveOrigin moveOrigin);

    void setMoveDecrementPolicy (bool decrementa);
    bool getMoveDecrementPolicy ();
    void resetPolicy();


    SwapperMediator CurrentSwapMediator {
        get;
        set;
    }

    FullNumeView[] OtherNumesOnBoardCache4Swap {
        get;
        set;
    }

}
