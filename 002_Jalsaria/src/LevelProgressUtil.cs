/// <summary>
/// Counts thresholds met in order: with thresholds {100, 200, 300}, score 250 gives 2 stars, and
/// the first unmet threshold stops the count.
/// </summary>
public class LevelProgressUtil
{
    public static int GetStarsFromScore(int score, int levelNumber)
    {
        int[] scoresForStars = LevelSettingsDataBanker.GetScoresForStars(levelNumber);

        int starsFromScore = 0;
        for (int i = 0; i < scoresForStars.Length && scoresForStars[i] <= score; i++)
        {
            starsFromScore = i + 1;
        }
        return starsFromScore;
    }
}
