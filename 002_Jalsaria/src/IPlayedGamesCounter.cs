/// <summary>
/// Counts the games played, kept on disk.
/// </summary>
public interface IPlayedGamesCounter
{
    void IncreasePlayedGames();
}
