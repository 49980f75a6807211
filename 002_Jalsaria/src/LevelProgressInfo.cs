/// <summary>
/// Progress record for one level. Both constructors start stars and score at zero; the one-argument
/// form also defaults the state to GREYED. ReachedNumberSequence stays null until assigned and is
/// left out of ToString, which prints the other four properties one per line.
/// </summary>
public class LevelProgressInfo 
{ 

    public LevelProgressInfo(int levelNumber)
    {
        LevelNumber = levelNumber;
        LevelState = GameConstants.LevelProgressState.GREYED;
        AchievedStars = 0;
        ReachedScore = 0;
    }

    public LevelProgressInfo(int levelNumber, GameConstants.LevelProgressState levelState)
    {
        LevelNumber = levelNumber;
        LevelState = levelState;
        AchievedStars = 0;
        ReachedScore = 0;
    }

    public int LevelNumber { get; set; }

    public GameConstants.LevelProgressState LevelState { get; set; }

    public int AchievedStars { get; set; }

    public int ReachedScore { get; set; }

    public int[] ReachedNumberSequence { get; set; }

    public override string ToString()
    {
        return
            "Level Number: " + LevelNumber + "\n" +
            "LevelState: " + LevelState + "\n" +
            "AchievedStars: " + AchievedStars + "\n" +
            "Reached Score: " + ReachedScore + "\n"
            ;
    }
}
