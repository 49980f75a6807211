using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 5: level end (targets checked; passed: stars, progress saved, coins; failed: moves run out; give up).
public class LevelEndTests
{
	[Fact]
	public void ScoreTargetReachedPassesTheLevelWithStarsProgressAndCoins()
	{
		GameWorld.Boot();
		LevelT2.Settings(1, GameplayMode.MOVES, 5, 100);
		MVCSContext level = LevelT2.Start(1);
		IGPGoalChecker goal = LevelT2.Get<IGPGoalChecker>(level);
		Assert.False(goal.check());
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();

		// Points as a trip scores them: 300 reach the third star.
		LevelT2.Get<IScoreCounter>(level).increaseScore(300);
		Assert.Equal(3, LevelT2.Get<IStarsState>(level).GetNumberOfAchivedStars());
		Assert.True(goal.check());

		// After the fireworks the goal-achieved logic runs; the panel waits for the board's exit animation.
		Waller.AnimationStarted(IDAnimations.A6_3_BOARD_POSITIVE_EXIT_FROM_SCENE);
		LevelT2.Get<GPGoalAchievedLogicAndExitUIOperationsSignal>(level).Dispatch();
		PlayerLoop.Run(60);
		// 3 stars on a level played for the first time pay 300 coins.
		Assert.Equal(coins + 300, GameWorld.Get<ICoinsModel>().GetBalance());

		// Saved on disk: the level passed with its stars and score, the next one to play.
		GameWorld.Boot(keepData: true);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal(GameConstants.LevelProgressState.PASSED, progress.GetLevelProgressInfo(1).LevelState);
		Assert.Equal(3, progress.GetLevelProgressInfo(1).AchievedStars);
		Assert.Equal(300, progress.GetLevelProgressInfo(1).ReachedScore);
		Assert.Equal(GameConstants.LevelProgressState.CURRENT_TO_PLAY, progress.GetLevelProgressInfo(2).LevelState);
	}

	[Fact]
	public void LastMoveWithoutTheTargetShowsMovesRunOutAndGivingUpFailsTheLevel()
	{
		GameWorld.Boot();
		LevelT2.Settings(14, GameplayMode.MOVES, 1, 1000);
		MVCSContext level = LevelT2.Start(14);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		LevelT2.Put(level, 1, 0, GameColors.RED, 1);
		LevelT2.Move(level);
		Assert.Equal(0, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.False(LevelT2.Get<IGPGoalChecker>(level).check());
		Assert.Equal(new[] { "MOVES_RUN_OUT_PANEL_V3" }, panels);

		LevelT2.Get<PlayerGaveUpSignal>(level).Dispatch();
		PlayerLoop.Run(30);
		Assert.Equal(GameEventsFlags.PLAYER_SURREND, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.NotEqual(GameConstants.LevelProgressState.PASSED, GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(14).LevelState);
	}
}
