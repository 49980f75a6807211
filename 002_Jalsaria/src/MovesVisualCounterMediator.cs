/*
 * Shows the moves count: after init caches the view's Text and Animator, every available-moves
 * update goes to the view. The view plays an increment or decrement animation and writes the
 * number.
 */
using strange.extensions.mediation.impl;

public class MovesVisualCounterMediator : Mediator
{
    [Inject]
    public MovesVisualCounterView movesView { get; set; }

    [Inject]
    public AvailableMovesForPlayerUpdatedDDDSignal availableMovesForPlayerUpdatedDDDSignal { get; set; }

    public override void OnRegister()
    {
        movesView.init();
        availableMovesForPlayerUpdatedDDDSignal.AddListener(visuallyUpdateCurrentMoves);
    }

    public override void OnRemove()
    {
        availableMovesForPlayerUpdatedDDDSignal.RemoveListener(visuallyUpdateCurrentMoves);
    }

    private void visuallyUpdateCurrentMoves(int currentAvailableMoves)
    {
        movesView.updateCurrentMovesVisually(currentAvailableMoves);
    }
}
