using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 5: level end (targets checked; passed: stars, progress saved, coins, passed panel; failed: moves or time run out, board full, their panels; give up).
public class LevelEndTests
{
	[Fact]
	public void ScoreTargetReachedPassesTheLevelWithStarsProgressCoinsAndThePassedPanel()
	{
		GameWorld.Boot();
		LevelT2.Settings(1, GameplayMode.MOVES, 5, 100);
		MVCSContext level = LevelT2.Start(1);
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		Assert.False(LevelT2.Get<IGPGoalChecker>(level).check());

		// A colour trip of 300 points reaches the third star: the goal is reached at the end of the move.
		LevelT2.Side(level, 0, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal(3, LevelT2.Get<IStarsState>(level).GetNumberOfAchivedStars());

		// The win word's clip ends, then the fireworks; the board's exit clip ends and the passed panel comes.
		Assert.NotNull(Object.FindObjectOfType<SingleTrippyWordView>());
		PlayerLoop.RunFor(10);
		Assert.Null(Object.FindObjectOfType<SingleTrippyWordView>());
		// 3 stars on a level played for the first time pay 300 coins.
		Assert.Equal(coins + 300, GameWorld.Get<ICoinsModel>().GetBalance());
		GameObject panel = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL");
		LevelPassedPanelView passed = panel.GetComponent<LevelPassedPanelView>();
		Assert.Equal("300", passed.scoreText.text);
		Assert.True(passed.numeLeft.gameObject.activeSelf && passed.numeCenter.gameObject.activeSelf && passed.numeRight.gameObject.activeSelf);
		// Once in (its enter clip's end), its three stars land one by one and the coins count up to the stars' coins; the next button pops in.
		PlayerLoop.RunFor(4);
		Assert.True(passed.starsAnimatorManager.stars[2].activeSelf);
		Assert.Equal("300", passed.coinsText.text);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);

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
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/MOVES_RUN_OUT_PANEL_V3").GetComponent<MovesRunOutPanelView>());

		LevelT2.Get<PlayerGaveUpSignal>(level).Dispatch();
		PlayerLoop.Run(30);
		Assert.Equal(GameEventsFlags.PLAYER_SURREND, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal("0", GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>().levelScore.text);
		Assert.NotEqual(GameConstants.LevelProgressState.PASSED, GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(14).LevelState);
	}

	[Fact]
	public void FullBoardAndTimeRunOutShowTheirPanels()
	{
		GameWorld.Boot();
		LevelT2.Settings(17, GameplayMode.MOVES, 10, 1000);
		MVCSContext level = LevelT2.Start(17);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		// Nine numes and no trip: the board is full, it falls away and its panel comes.
		LevelT2.Side(level, 0, GameColors.RED, 1, GameColors.BLUE, 2, GameColors.RED, 3);
		LevelT2.Side(level, 1, GameColors.BLUE, 1, GameColors.RED, 2, GameColors.BLUE, 3);
		LevelT2.Side(level, 2, GameColors.RED, 1, GameColors.BLUE, 2, GameColors.RED, 3);
		LevelT2.Move(level);
		Assert.Equal(GameEventsFlags.BOARD_IS_FULL, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal(new[] { "BOARD_FULL_PANEL_V2" }, panels);
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BOARD_FULL_PANEL_V2").GetComponent<BoardFullPanelView>());

		// A time level: the clock starts when the start info panel leaves, and its end shows the time panel.
		GameWorld.Boot();
		LevelT2.Settings(18, GameplayMode.TIME, 3, 1000);
		level = LevelT2.Start(18);
		panels.Clear();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		PlayerLoop.RunFor(2);
		Assert.False(LevelT2.Get<ITimeModel>(level).IsTimeOver());
		Assert.Empty(panels);
		PlayerLoop.RunFor(2);
		Assert.True(LevelT2.Get<ITimeModel>(level).IsTimeOver());
		Assert.Equal(GameEventsFlags.TIME_RUN_OUT, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal(new[] { "UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL" }, panels);
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL").GetComponent<TimeRunOutPanelView>());
	}
}
