using strange.extensions.command.impl;

/// <summary>
/// Command che viene chiamata ogni qual volta che un Movingmt collide con
/// il cestino.
/// </summary>
public class MTCollidedWithCestinoCommand : Command {
    [Inject]
    public MovingMT_TO movingMtTo { get; set; }

    [Inject]
    public UseCestinoPowerSignal useCestinoPowerSignal { get; set; }

    [Inject]
    public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

    public override void Execute() {
        // Input is locked before the tile is consumed and the game is told to continue.
        currentTurnInfoModel.SetPlayerCanMove(false);
        movingMtTo.CommonMTBehavior.Cestinala();
        useCestinoPowerSignal.Dispatch(new GoOnWithTheGameTO(movingMtTo.MoveOrigin));
    }
}
