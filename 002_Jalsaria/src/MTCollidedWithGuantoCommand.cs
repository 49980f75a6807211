/*
 * Handles a tile dropped on the guanto. If the tile did not come from the guanto and the guanto
 * can be used, the tile is stored there and the turn continues. Otherwise the tile goes back to
 * its parent position.
 */
using strange.extensions.command.impl;

/// <summary>
/// Command che viene chiamata ogni qual volta che un Movingmt collide con
/// il guanto
/// </summary>
public class MTCollidedWithGuantoCommand : Command {
    [Inject]
    public MovingMT_TO movingMtTo { get; set; }


    [Inject]
    public IGuantoModel guantoModel { get; set; }

    [Inject]
    public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

    [Inject]
    public AnElementIsBeingGuantedDDDSignal AnElementIsBeingGuantedDddSignal { get; set; }

    [Inject]
    public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

    public override void Execute() {
        // A tile dragged out of the guanto and dropped back on it is not stored again; it returns
        // instead.
        if (movingMtTo.MoveOrigin != MoveOrigin.FromGuanto && guantoModel.guantoCanBeUsed()) {
            actuallyGuantalaLogicAndVisually();
        }
        else {
            movingMtTo.CommonMTBehavior.BackToParentPosition();
        }
    }

    private void actuallyGuantalaLogicAndVisually() {
        // Player moves are blocked before the model and visuals change and before the game is told
        // to continue.
        currentTurnInfoModel.SetPlayerCanMove(false);
        guantoModel.makeItFull();
        movingMtTo.CommonMTBehavior.Guantala();
        AnElementIsBeingGuantedDddSignal.Dispatch();
        goOnWithTheGameSignal.Dispatch(new GoOnWithTheGameTO(movingMtTo.MoveOrigin));
    }
}
