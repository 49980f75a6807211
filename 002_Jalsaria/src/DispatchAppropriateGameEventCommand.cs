/*
 * Routes a detected game event to its consequence signal once a wall animation completes. Execute
 * first runs any pre-wall work for a won level, then hands ActualImplementation to Waller as a
 * callback. The callback records the event on the level info model and picks one signal for each
 * exact flag value. Every losing outcome disables fast touch before its signal.
 */
using strange.extensions.command.impl;
using System;
using UnityEngine;

public class DispatchAppropriateGameEventCommand : Command
{
    [Inject] public GameEventsFlags gameEventHappened { get; set; }
    [Inject] public GPGoalAchievedConsequencesDCDSignal gpGoalAchievedConsequencesDCDSignal { get; set; }
    [Inject] public BoardFullConsequencesSignal boardFullConsequencesSignal { get; set; }
    [Inject] public MovesRunOutConsequencesSignal movesRunOutConsequencesSignal { get; set; }
    [Inject] public BoardFull_and_MovesRunOutConsequencesSignal boardFull_and_MovesRunOutConsequencesSignal { get; set; }
    [Inject] public TimeRunOutConsequencesSignal timeRunOutConsequencesSignal { get; set; }
    [Inject] public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
    [Inject] public IGateModel gateModel { get; set; }
    [Inject] public GenerateNextElementSignal generateNextElementSignal { get; set; }
    [Inject] public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }
    [Inject] public ToggleTouchMasterSignal toggleTouchMasterSignal { get; set; }

    public override void Execute()
    {
        // Retain keeps the command alive past Execute, since the real work runs later in the wall
        // callback, which calls Release when done.
        Retain();
        // this physical event must happen immediately, subsequently taking all the consequences according to the GameEvent type
        OperazioniPreWallSeIlPHaVinto();
        Waller.WaitForWall(IDAnimationWalls.W1_WALL4_LIMBO_END_PANELS, this.ActualImplementation);
    }

    private void ActualImplementation()
    {
        // since the levelPlayed is no longer done by one command but more commands
        // I'm using this model to pick up info about what has happened in game
        this.currentLevelInfoModel.CurrentGameEvent = this.gameEventHappened;

        // The switch matches whole flag values, so only the values listed here are accepted; any
        // other value, including unlisted mixtures, throws.
        switch (gameEventHappened)
        {
            // A won level disables no touch here; its consequences come through the DCD signal.
            case GameEventsFlags.GP_GOAL_ACHIEVED:
                gpGoalAchievedConsequencesDCDSignal.Dispatch();
                break;

            case GameEventsFlags.BOARD_IS_FULL:
                toggleTouch4PFastSignal.Dispatch(ToggleState.DISABLE_TOUCH);
                boardFullConsequencesSignal.Dispatch();
                break;

            case GameEventsFlags.MOVES_RUN_OUT:
                toggleTouch4PFastSignal.Dispatch(ToggleState.DISABLE_TOUCH);
                movesRunOutConsequencesSignal.Dispatch();
                break;

            case GameEventsFlags.BOARD_IS_FULL_AND_MOVES_RUN_OUT:
                toggleTouch4PFastSignal.Dispatch(ToggleState.DISABLE_TOUCH);
                boardFull_and_MovesRunOutConsequencesSignal.Dispatch();
                break;

            case GameEventsFlags.TIME_RUN_OUT:
                toggleTouch4PFastSignal.Dispatch(ToggleState.DISABLE_TOUCH);
                timeRunOutConsequencesSignal.Dispatch();
                break;

            default:
                throw new Exception("NO GOOD GameEvent: " + gameEventHappened);
        }

        Release();
    }

    private void OperazioniPreWallSeIlPHaVinto()
    {
        // Only a won level with an empty gate gets a fresh element and touch re-enabled before the
        // wall; every other case does nothing here.
        if (gameEventHappened == GameEventsFlags.GP_GOAL_ACHIEVED)
        {
            if (this.gateModel.isGateEmpty())
            {
                this.generateNextElementSignal.Dispatch();
                this.toggleTouchMasterSignal.Dispatch(ToggleState.ENABLE_TOUCH);
            }
        }
    }
}
