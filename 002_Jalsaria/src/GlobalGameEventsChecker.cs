/*
 * Detects end-of-play events and collects them as flags. check clears the flags, runs the goal,
 * board, time and moves checkers, and reports whether any fired.
 * dispatchAppropriateGameEventSignalMethod then sends the stored flags on two signals, so it must
 * follow a check.
 */
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class GlobalGameEventsChecker : IChecker, IGlobalGameEventsChecker
{
    private GameEventsFlags gameEvent;

    [Inject] public IGPGoalChecker gpGoalChecker { get; set; }
    [Inject] public IBoardFullGameEventChecker boardFullGameEventChecker { get; set; }
    [Inject] public IMovesRunOutGameEventChecker movesRunOutGameEventChecker { get; set; }
    [Inject] public ITimeRunOutGameEventChecker timeRunOutGameEventChecker { get; set; }
    [Inject] public ThisGameEventsHappenedDDDSignal thisGameEventsHappenedDDDSignal { get; set; }
    [Inject] public DispatchAppropriateGameEventSignal dispatchAppropriateGameEventSignal { get; set; }

    public bool check()
    {
        gameEvent = GameEventsFlags.NO_EVENT_HAPPENED;
        checkForTheEvents();
        return hasAnEventHappened();
    }

    private void checkForTheEvents()
    {
        // A met goal skips all other checks, so the result is GP_GOAL_ACHIEVED alone.
        if (gpGoalChecker.check())
        {
            this.addGameEventFlag(GameEventsFlags.GP_GOAL_ACHIEVED);
        }
        else
        {
            // Board full takes precedence over time run out; the time checker is not even called
            // when the board is full.
            if (boardFullGameEventChecker.check())
            {
                this.addGameEventFlag(GameEventsFlags.BOARD_IS_FULL);
            }
            else if (timeRunOutGameEventChecker.check())
            {
                this.addGameEventFlag(GameEventsFlags.TIME_RUN_OUT);
            }

            // per fare in modo che GPGoal e MovesRunOut non possano coesistere
            if (movesRunOutGameEventChecker.check())
            {
                this.addGameEventFlag(GameEventsFlags.MOVES_RUN_OUT);
            }
        }
    }

    private void addGameEventFlag(GameEventsFlags gameEventFlag)
    {
        this.gameEvent |= gameEventFlag;
    }

    private bool hasAnEventHappened()
    {
        return this.gameEvent != GameEventsFlags.NO_EVENT_HAPPENED;
    }

    public void dispatchAppropriateGameEventSignalMethod()
    {
        this.thisGameEventsHappenedDDDSignal.Dispatch(this.gameEvent);
        this.dispatchAppropriateGameEventSignal.Dispatch(this.gameEvent);
    }
}
