/*
 * Starts the allow watchdog for the injected move count only when magic tools are currently
 * allowed.
 */
using strange.extensions.command.impl;

public class DeAllowMTsForTheseMovesCommand : Command
{
    [Inject]
    public int moves { get; set; }

    [Inject]
    public IMTsAllower mtsAllower { get; set; }

    [Inject]
    public ActiveMTsAllowerWatchDogSignal activeMTsAllowerWatchDogSignal { get; set; }

    public override void Execute()
    {
        // While tools are disallowed, a watchdog is already running; it adds counts itself through
        // its listener on DeAllowMTsForTheseMovesDCDSignal.
        if (this.mtsAllower.AreMTsAllowed())
        {
            this.activeMTsAllowerWatchDogSignal.Dispatch(moves);
        }
    }
}
