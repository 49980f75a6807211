/*
 * Runs after a level is passed. For levels below 35 it asks AchievementsBijector whether that
 * level unlocks an achievement and, if so, dispatches it. It then always dispatches the
 * leaderboard update signal.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class UpdateAchievementsAfterLevelPassedCommand : Command {

	private IDAchievements achievementToAchieve;

	[Inject]
	public int levelPassed { get; set; }

	[Inject]
	public AchieveAchievementDDDSignal achieveAchievementDDDSignal { get; set; }

	[Inject]
	public UpdateLeaderboardsDDDSignal updateLeaderboardsDDDSignal { get; set; }

	public override void Execute() {
 
		// Levels 35 and above never reach the lookup; for example, levelPassed 12 dispatches only
		// if the lookup returns true.
		if (
			levelPassed < 35 &&
				AchievementsBijector.IfToAchieveAfterLevelGetIDAchievement(levelPassed,
					out achievementToAchieve)) {
			achieveAchievementDDDSignal.Dispatch(achievementToAchieve);
		}

		updateLeaderboardsDDDSignal.Dispatch();
	}
}
