using System.Collections.Generic;
using Prime31;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 13: achievements and leaderboards, checked after a level, achieved, reported.
public class AchievementsTests
{
	static int Reported(string idStore)
	{
		return PlayGameServices.unlockedAchievements.FindAll(id => id == idStore).Count;
	}

	[Fact]
	public void MrBeenBeatenByDragsAndHisSelfieShotAreReportedOnceAndTheStarsGoToTheLeaderboard()
	{
		UserPath.BootAt(10);
		PlayGameServices.unlockedAchievements.Clear();
		PlayGameServices.submittedScores.Clear();

		// Mr Been's level, his life taken by trips until he dies and the level is passed.
		MVCSContext level = LevelT2.Start(10);
		IBossLifeModel boss = LevelT2.Get<IBossLifeModel>(level);
		for (int move = 0; move < 20 && boss.getCurrentBossLifeValue() > 0; move++) LevelT2.Play(level, 0, 1);
		PlayerLoop.RunFor(12);
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_VIB_DEFEATER));
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool achieved, AchievementsBijector.IDSTORE_VIB_DEFEATER + "_Achieved", "AchievementSystem_Region") && achieved);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool reported, AchievementsBijector.IDSTORE_VIB_DEFEATER + "_ToastShowed", "AchievementSystem_Region") && reported);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		long total = 0;
		for (int below = 1; below < progress.CtpLevelNumber; below++) total += progress.GetLevelProgressInfo(below).AchievedStars;
		Assert.True(total > 0);
		Assert.Equal(new[] { new KeyValuePair<string, long>("L1_TotalStars", total) }, PlayGameServices.submittedScores);

		// The passed panel's Next, his selfie panel's button, the shooter's shoot button: the first selfie, reported.
		Tap("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL/OnlyNextButtonPH/NextButton");
		PlayerLoop.Run(2);
		Tap("PANELS_SPAWN_STRUCTURE_GP/BRARETRA1_BEEN_PANEL/BraretraButton");
		PlayerLoop.RunFor(5);
		Tap("BraretraSelfieManagerGO/ShootButton");
		PlayerLoop.RunFor(2);
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_TAKE_SELFIE));

		// A second selfie with him: already reported, not reported again.
		Tap("BraretraSelfieManagerGO/RetakeButton");
		PlayerLoop.RunFor(1);
		Tap("BraretraSelfieManagerGO/ShootButton");
		PlayerLoop.RunFor(2);
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_TAKE_SELFIE));
		Assert.Equal(1, Reported(AchievementsBijector.IDSTORE_VIB_DEFEATER));
	}
}
