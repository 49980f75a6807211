// Stand-in for Prime31 Play Game Services (achievements): the events the game listens to.
using System;

namespace Prime31
{
	public static class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<string, bool> unlockAchievementSucceededEvent;

		internal static void RaiseUnlockAchievementSucceeded(string achievementId, bool newly)
		{
			if (unlockAchievementSucceededEvent != null)
				unlockAchievementSucceededEvent(achievementId, newly);
		}
	}
}
