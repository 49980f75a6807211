/*
 * Adds one to the persisted count of played games; the counter saves it immediately.
 */
using strange.extensions.command.impl;

public class IncreasePlayedGamesCommand : Command
{
    [Inject] public IPlayedGamesCounter playedGamesCounter { get; set; }

    public override void Execute()
    {
        this.playedGamesCounter.IncreasePlayedGames();
    }
}
