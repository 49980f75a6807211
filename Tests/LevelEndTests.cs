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
		// Level 3 to play: its win leads on to level 4 (levels that unlock a reward show that first).
		GameWorld.Boot();
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		progress.SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.PASSED));
		progress.SetLevelProgressInfo(new LevelResultInfo(3, GameConstants.LevelProgressState.CTP));
		LevelT2.Settings(3, GameplayMode.MOVES, 5, 100);
		MVCSContext level = LevelT2.Start(3);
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
		Assert.DoesNotContain(passed.starsAnimatorManager.stars, star => star.activeSelf);
		// Once in (its enter clip's end), its three stars land one by one and the coins count up to the stars' coins; the next button pops in.
		PlayerLoop.RunFor(4);
		Assert.True(passed.starsAnimatorManager.stars[2].activeSelf);
		Assert.Equal("300", passed.coinsText.text);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);

		// Next: back on the map, the pin goes on to level 4 and its pre-play panel comes.
		passed.OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().onTapNextButton();
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.EndsWith(" 4", GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().levelNumberText.text);

		// Saved on disk: the level passed with its stars and score, the next one to play.
		GameWorld.Boot(keepData: true);
		progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal(GameConstants.LevelProgressState.PASSED, progress.GetLevelProgressInfo(3).LevelState);
		Assert.Equal(3, progress.GetLevelProgressInfo(3).AchievedStars);
		Assert.Equal(300, progress.GetLevelProgressInfo(3).ReachedScore);
		Assert.Equal(GameConstants.LevelProgressState.CURRENT_TO_PLAY, progress.GetLevelProgressInfo(4).LevelState);
	}

	[Fact]
	public void LastMoveWithoutTheTargetShowsMovesRunOutWhoseGiveUpFailsTheLevelThenRetryAndExitLeaveTheFailedPanel()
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

		// The give-up button: the level fails and the panel leaves for the failed panel.
		GameObject movesRunOut = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/MOVES_RUN_OUT_PANEL_V3");
		movesRunOut.GetComponentInChildren<GiveUpButtonView>().onTap();
		movesRunOut.GetComponent<MovesRunOutPanelView>().exitFromSceneCozGiveUp();
		PlayerLoop.Run(30);
		LevelFailedPanelView failed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>();
		Assert.Equal("0", failed.levelScore.text);
		Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);
		Assert.NotEqual(GameConstants.LevelProgressState.PASSED, GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(14).LevelState);

		// Retry (the button also sends the panel up): the level starts again with its moves and no panel left.
		failed.GetComponentInChildren<LevelFailedPanelRetryButtonView>().onTap();
		failed.exitGoingUp();
		PlayerLoop.RunFor(5);
		level = GameWorld.Context("LevelBootRootGO");
		Assert.Equal(1, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);

		// The options' back button in a level asks to leave: OK gives up; the failed panel's exit leads to the map.
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").Dispatch("SURE_WANNA_EXIT_GP_PANEL_NOCU");
		PlayerLoop.Run(2);
		GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/SURE_WANNA_EXIT_GP_PANEL_NOCU").GetComponent<SureWannaExitGPPanelView>().onTapOK();
		PlayerLoop.Run(30);
		Assert.Equal(GameEventsFlags.PLAYER_SURREND, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		failed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>();
		failed.GetComponentInChildren<LevelFailedPanelExitButtonView>().onTap();
		failed.exitGoingDown();
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void FullBoardAndTimeRunOutShowTheirPanelsAndTheBoardFullBuyButtonGoesOn()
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
		// Its buy button (diamonds in hand) buys the clear board with extra moves.
		GameObject boardFull = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BOARD_FULL_PANEL_V2");
		PlayerLoop.Run(1);
		int moves = LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves();
		GameWorld.Get<IDiamondsModel>().Deposit(9);
		boardFull.GetComponent<BoardFullPanelView>().normalContinueButton.GetComponent<STITBuyButtonView>().onTap();
		Assert.Equal(moves + 15, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());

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

	[Fact]
	public void CollectAndBoardStateTargetsShowOnThePinsPrePlayPanelAndTheLevelStarts()
	{
		GameWorld.Boot();
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(1, GameConstants.LevelProgressState.PASSED));
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		LevelSettingsGPGoalEditorSetter goal = LevelT2.Settings(2, GameplayMode.MOVES, 5, 100).GetComponent<LevelSettingsGPGoalEditorSetter>();
		goal.GOAL_CollectNumes = true;
		goal.ColorsToCollect = new[] { GameColors.RED, GameColors.BLUE };
		goal.QuanityToCollect = new[] { 3, 2 };
		goal.GOAL_MatchThisBoardState = true;
		goal.BoardState_Side = new[] { IDSides.UP };
		goal.BoardState_Color = new[] { GameColors.RED };
		goal.BoardState_Factor = new[] { 2 };
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		GameObject.Find("Pallino2").GetComponent<PallinoButtonView>().onTap();
		PlayerLoop.Run(2);

		// Three targets in the three-slot layout: the two colours to collect with their counts, the board state.
		ThirdTargetTypeInPreplay targets = GameObject.Find("PREPLAY_PANEL_NOCU").GetComponentInChildren<ThirdTargetTypeInPreplay>();
		Assert.Equal(new[] { "3", "2" }, System.Array.ConvertAll(targets.GetComponentsInChildren<SingleColorCollectTargetView>(), t => t.GetComponentInChildren<UnityEngine.UI.Text>().text));
		Assert.Equal(3, targets.targets_PH[2].GetComponentsInChildren<TargetInGpView>().Length);
		Assert.True(targets.GetComponentInChildren<BoardStateTargetView>().MultiplierGo[(int)IDSides.UP].activeSelf);

		GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().prePlayePanelPlayLevelButtonView.onTap();
		PlayerLoop.RunFor(3);
		// The level's start info panel shows them too.
		Assert.Equal(SceneType.S3_LEVEL_SCENE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(2, GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/START_GAME_INFO_TARGET_PANEL").GetComponentsInChildren<SingleColorCollectTargetView>().Length);
	}
}
