using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// Job 13: achievements and leaderboards, checked after a level, achieved, reported.
public class AchievementsTests
{
	// The achievement flags live in a table loaded once a process, so each test reaches achievements no other test reaches.
	static int Reported(string idStore)
	{
		return PlayGameServices.unlockedAchievements.FindAll(id => id == idStore).Count;
	}

	[Fact]
	public void PassingLevel11RescuesBluenyReportsItOnceAndUpdatesTheStarsLeaderboard()
	{
		GameWorld.Boot();
		GameWorld.TapPlay();
		PlayerLoop.RunFor(1f);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		progress.SetLevelProgressInfo(new LevelResultInfo(1, GameConstants.LevelProgressState.PASSED) { AchievedStars = 3 });
		progress.SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.PASSED) { AchievedStars = 2 });
		progress.SetLevelProgressInfo(new LevelResultInfo(3, GameConstants.LevelProgressState.CURRENT_TO_PLAY));
		List<string> boards = new List<string>();
		GameWorld.Get<LeaderboardReportScoreDDDSignal>().AddListener((score, board) => boards.Add(board + "=" + score));

		// As the level-passed command does.
		UpdateAchievementsAfterLevelPassedSignal levelPassed = GameWorld.Get<UpdateAchievementsAfterLevelPassedSignal>("LevelBootRootGO");
		levelPassed.Dispatch(11);
		PlayerLoop.Run(2);

		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_RESCUE1_BLUENY));
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool achieved, AchievementsBijector.IDSTORE_RESCUE1_BLUENY + "_Achieved", "AchievementSystem_Region") && achieved);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool reported, AchievementsBijector.IDSTORE_RESCUE1_BLUENY + "_ToastShowed", "AchievementSystem_Region") && reported);
		Assert.Equal(new[] { "L1_TotalStars=5" }, boards);

		// Passed again: already reported, so not reported twice; a level with no achievement still updates the leaderboard.
		int before = PlayGameServices.unlockedAchievements.Count;
		levelPassed.Dispatch(11);
		levelPassed.Dispatch(12);
		PlayerLoop.Run(2);
		Assert.Equal(before, PlayGameServices.unlockedAchievements.Count);
		Assert.Equal(3, boards.Count);
	}

	[Fact]
	public void JumpsAndTripsInOneMoveUnlockTheirTiers()
	{
		GameWorld.Boot();
		Check4AchievementDDDSignal check = GameWorld.Get<Check4AchievementDDDSignal>();

		check.Dispatch(IDAchievements.CNT_TIMES_BY_A_SINGLE_JUMP, new AchievementCheckerInfoObj(10));
		Assert.Equal(0, Reported(AchievementsBijector.IDSTORE_SUPER_JUMP) + Reported(AchievementsBijector.IDSTORE_MEGA_JUMP) + Reported(AchievementsBijector.IDSTORE_EXTREME_JUMP));
		check.Dispatch(IDAchievements.CNT_TIMES_BY_A_SINGLE_JUMP, new AchievementCheckerInfoObj(26));
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_SUPER_JUMP));
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_MEGA_JUMP));
		Assert.Equal(0, Reported(AchievementsBijector.IDSTORE_EXTREME_JUMP));

		check.Dispatch(IDAchievements.CNT_TIMES_IN_A_SINGLE_MOVE, new AchievementCheckerInfoObj(4));
		Assert.Equal(0, Reported(AchievementsBijector.IDSTORE_DOUBLE_TRIPPASTIC) + Reported(AchievementsBijector.IDSTORE_TRIPLE_TRIPPASTIC));
		check.Dispatch(IDAchievements.CNT_TIMES_IN_A_SINGLE_MOVE, new AchievementCheckerInfoObj(3));
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_DOUBLE_TRIPPASTIC));
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_TRIPLE_TRIPPASTIC));
	}
}
