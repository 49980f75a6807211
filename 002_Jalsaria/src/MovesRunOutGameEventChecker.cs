/*
 * Reports moves run out only on a moves level whose counter shows no moves left; other levels
 * always return false.
 */
using strange.extensions.context.api;
using UnityEngine;

public class MovesRunOutGameEventChecker : IMovesRunOutGameEventChecker
{
    [Inject] public IMovesCounterModel movesCounter { get; set; }

    public bool check()
    {
        bool MovesRunOutGameEventRaised = false;
        if (movesCounter.isThisAMovesLevel())
        {
            if (!movesCounter.areThereAvailableMoves())
            {
                MovesRunOutGameEventRaised = true;
            }
        }
        return MovesRunOutGameEventRaised;
    }
}
