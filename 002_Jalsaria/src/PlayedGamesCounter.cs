/*
 * Keeps a count of played games, persisted through DeepSaver under a fixed key and region. It
 * loads once after injection, and each increase saves at once.
 */
using strange.extensions.context.api;
using UnityEngine;

public class PlayedGamesCounter : ITrippySerializable, IPlayedGamesCounter
{
    private int playedGames;

    [PostConstruct]
    public void Postor()
    {
        this.InitializeFromDisk();
    }

    public int GetPlayedGames()
    {
        return this.playedGames;
    }
    public void IncreasePlayedGames()
    {
        this.playedGames++;
        StoreChanges();
    }

    public void InitializeFromDisk()
    {
        int playedGamesFromDisk;
        // If nothing can be loaded, the count stays at 0.
        if (ObreMex.Persistence.DeepSaver.Load<int>(out playedGamesFromDisk, "gamestatskey", "gamestatsregion"))
        {
            this.playedGames = playedGamesFromDisk;
        }
    }
    public void StoreChanges()
    {
        ObreMex.Persistence.DeepSaver.Save<int>(this.playedGames, "gamestatskey", "gamestatsregion");
    }
}
