/// <summary>
/// Holds leaderboard id strings as constants, with one entry for total stars.
/// </summary>
public class LeaderboardID {
	public const string L1_TOTAL_STARS = "L1_TotalStars";
}
