using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Command che viene richiamata ogni qual volta che un nume venga
/// dato in pasto al cestino
/// </summary>
public class NumeInCestinoCommand : Command {
    [Inject]
    public MovingNumeTO movingNumeTO { get; set; }
    [Inject]
    public NumeMovedFromBoardToAddElemsSignal numeMovedFromBoardToAddElemsSignal { get; set; }

    [Inject]
    public UseCestinoPowerSignal useCestinoSignal { get; set; }

    [Inject]
    public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }
    /// <summary>
    /// Input is locked first. The add-elements signal is dispatched before the nume is binned and
    /// the booster is spent.
    /// </summary>
    public override void Execute() {
        currentTurnInfoModel.SetPlayerCanMove(false);
        numeMovedFromBoardToAddElemsSignal.Dispatch(movingNumeTO);
        movingNumeTO.StartingFullNumeMediator.cestinaNume();
        useCestinoSignal.Dispatch(new GoOnWithTheGameTO(movingNumeTO.MoveOrigin));
    }
}
