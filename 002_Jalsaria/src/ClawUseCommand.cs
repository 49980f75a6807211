/*
 * Handles a claw landing on a box. If the tool may be used there, it starts the visual power,
 * plays a sound and stores the move's origin and decrement policy in the game state. Otherwise the
 * claw goes back to its parent.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ClawUseCommand : Command {
    private IDBoxes idBox;

    [PostConstruct]
    public void PostConstruct() {
        // PostConstruct runs after injection, so movingMtTo is already set when the box id is read
        // from the arriving GameObject's name.
        idBox = GONamesBijector.getIDBoxFromBoxGOName(movingMtTo.ArrivingGO.name);
    }

    [Inject]
    public IBoxableChecker boxableChecker { get; set; }

    [Inject]
    public MovingMT_TO movingMtTo { get; set; }

    [Inject]
    public ClawMediator moveNumeMediator { get; set; }

    [Inject]
    public IMatrixBoxes matrixBoxes { get; set; }

    [Inject]
    public IMatrixNumes matrixNumes { get; set; }

    [Inject]
    public IMatrixFreeze matrixFreeze { get; set; }

    [Inject]
    public IClawModel clawModel { get; set; }

    [Inject]
    public IGameState gameState { get; set; }

    [Inject]
    public IMTShopPossiblyUsedModel mtShopPossiblyUsedModel { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxSignal { get; set; }

    public override void Execute() {
        if (boxableChecker.isMagicToolUsable(idBox)) {
            // Keeps the command from being treated as finished when Execute returns.
            Retain();
            moveNumeMediator.useThePowerVisually();
            this.PlaySoundFxSignal.Dispatch("ClawUse");

            // The policy comes from the shop model for this move origin and the claw model, and is
            // passed straight to gameState.
            var changeMovePolicy = mtShopPossiblyUsedModel.ifShoppedDecrementMTQuantityAndReturnMovesPolicy(
                movingMtTo.MoveOrigin,
                clawModel
            );

            gameState.setMoveDecrementPolicy(changeMovePolicy);
            gameState.setMoveOrigin(movingMtTo.MoveOrigin);
        } else {
            moveNumeMediator.backToParent();
        }
    }
}
