// Stand-in for Prime31 Play Game Services (achievements and leaderboards): no service and nobody signed in; the
// achievements and leaderboard scores the game reports are recorded here.
using System.Collections.Generic;

namespace Prime31
{
	public static class PlayGameServices
	{
		/// <summary>Achievement ids the game reported, in order (a repeat is recorded again).</summary>
		public static readonly List<string> unlockedAchievements = new List<string>();

		/// <summary>Leaderboard scores the game submitted, as (leaderboard id, score), in order.</summary>
		public static readonly List<KeyValuePair<string, long>> submittedScores = new List<KeyValuePair<string, long>>();

		public static void enableDebugLog(bool shouldEnable)
		{
		}

		/// <summary>Nobody is signed in, so authentication never succeeds.</summary>
		public static void authenticate()
		{
		}

		/// <summary>Nobody is signed in, so authentication never succeeds.</summary>
		public static void attemptSilentAuthentication()
		{
		}

		public static bool isSignedIn()
		{
			return false;
		}

		public static void signOut()
		{
		}

		/// <summary>Records the report and confirms it; newly is true the first time an id is reported.</summary>
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			bool newly = !unlockedAchievements.Contains(achievementId);
			unlockedAchievements.Add(achievementId);
			GPGManager.RaiseUnlockAchievementSucceeded(achievementId, newly);
		}

		/// <summary>Records the score.</summary>
		public static void submitScore(string leaderboardId, long score)
		{
			submittedScores.Add(new KeyValuePair<string, long>(leaderboardId, score));
		}

		/// <summary>No achievements UI.</summary>
		public static void showAchievements()
		{
		}

		/// <summary>Null: the metadata is never loaded, since nobody is signed in.</summary>
		public static List<GPGAchievementMetadata> getAllAchievementMetadata()
		{
			return null;
		}
	}
}
