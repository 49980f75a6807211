/*
 * Ends a move by running the global trip runner and then the end-of-turn decision node. The
 * command retains itself, waits for animation wall W13, starts the trip runner, and stays alive
 * until GoOnWithTheGameCanBeExecutedDDDSignal fires.
 */
using strange.extensions.command.impl;

public class GoOnWithTheGameCommand : Command
{
    [Inject]
    public GoOnWithTheGameTO goOnWithTheGameTO { get; set; }

    [Inject]
    public StartGlobalTripRunnerCauseofMoveDDDSignal StartGlobalTripRunnerCauseofMoveDddSignal { get; set; }

    [Inject]
    public GoOnWithTheGameCanBeExecutedDDDSignal goOnWithTheGameCanBeExecutedDddSignal { get; set; }

    [Inject]
    public GoToNodoDecisionaleFineTurnSignal goToNodoDecisionaleFineTurnSignal { get; set; }

    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

    [Inject]
    public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

    [Inject]
    public PlayerDidAMoveDDDSignal playerDidAMoveDDDSignal { get; set; }

    public override void Execute()
    {
        // Keeps the command alive after Execute returns, until Release runs in the callback.
        Retain();

        // Only a move by PLAYER turns touch off and announces the move; other turners skip both.
        if (this.currentTurnInfoModel.CurrentPlayer == IDTurner.PLAYER)
        {
            this.toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
            this.playerDidAMoveDDDSignal.Dispatch();
        }

        // Registered before the wall callback can start the trip runner, so a completion signal
        // that arrives at once is not lost.
        this.goOnWithTheGameCanBeExecutedDddSignal.AddListener(vaiAvantiAfterGlobalTripRunner);

        Waller.WaitForWall(IDAnimationWalls.W13_WALL4_TRIP_RUNNER, () =>
        {
            this.StartGlobalTripRunnerCauseofMoveDddSignal.Dispatch();
        });
    }

    private void vaiAvantiAfterGlobalTripRunner()
    {
        // The listener is removed before Release, so this released command is not called again on
        // a later dispatch.
        this.goOnWithTheGameCanBeExecutedDddSignal.RemoveListener(vaiAvantiAfterGlobalTripRunner);
        this.goToNodoDecisionaleFineTurnSignal.Dispatch();
        Release();
    }
}
