/*
 * Startup command that loads the lift-lives model from disk first. It then dispatches the signal
 * whose command restores the timer and lives from saved values.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class LivesAndTimerStartCommand : Command
{
    [Inject]
    public TimerAndLivesInitializerSignal timerAndLivesInitializerSignal { get; set; }
    [Inject]
    public ILiftLivesModel maxLivesModel { get; set; }

    public override void Execute()
    {
        maxLivesModel.InitializeFromDisk();
        timerAndLivesInitializerSignal.Dispatch();
    }
}
