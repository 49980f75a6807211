/*
 * Applies a move's origin to the game state before the turn's consequences run. It stores the
 * origin, then updates the gate or the guanto depending on that origin. Last, it dispatches the
 * moves signal with the TO's decrease flag, so any change made to the flag in
 * aggiornaGateGuantoState reaches the dispatch.
 */
using strange.extensions.command.impl;

public class UpdateOverallGPStateBeforeTurnConseqsCommand : Command
{
    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public IGameState gameState { get; set; }

    [Inject]
    public IncreaseLordeMovesMaybeDecreaseAvailableMovesSignal increaseLordeMovesMaybeDecreaseAvailableMovesSignal { get; set; }

    [Inject]
    public AnElementFromGuantoWasUsedSignal anElementFromGuantoWasUsedSignal { get; set; }

    [Inject]
    public GoOnWithTheGameTO goOnWithTheGameTO { get; set; }

    public override void Execute()
    {
        // The origin is stored before the switch, so the game state already holds it when the gate
        // or guanto signals fire.
        this.gameState.setMoveOrigin(this.goOnWithTheGameTO.MoveOrigin);

        this.aggiornaGateGuantoState();

        this.increaseLordeMovesMaybeDecreaseAvailableMovesSignal.Dispatch(this.goOnWithTheGameTO.DecreaseMovesForPInThisTurn);
    }

    private void aggiornaGateGuantoState()
    {
        switch (this.goOnWithTheGameTO.MoveOrigin)
        {
            case MoveOrigin.FromGate:
                this.gateModel.svoutaGate();

                // Marks the gate comparison animation as started, so waits on its wall can account
                // for it.
                Waller.AnimationStarted(
                         IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM);
                break;
            case MoveOrigin.FromGuanto:
                this.anElementFromGuantoWasUsedSignal.Dispatch();
                // This modifies the injected TO instance. A guanto move built with the
                // one-argument constructor, whose flag is true, therefore dispatches false and
                // does not decrease the player's moves.
                this.goOnWithTheGameTO.DecreaseMovesForPInThisTurn = false;
                break;
            // DIAMOND_SPECIAL_POWER and any other origin leave the gate, the guanto and the flag
            // unchanged.
            case MoveOrigin.DIAMOND_SPECIAL_POWER:
                break;
            default:
                break;
        }
    }
}
