using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 5: level end (targets checked; passed: stars, progress saved, coins, passed panel; failed: moves or time run out, board full, their panels; give up).
public class LevelEndTests
{
	[Fact]
	public void ALevelWonByDragsPassesWithStarsProgressCoinsAndThePassedPanelWhoseNextLeadsOn()
	{
		// Level 3 to play (20 moves, 1000 points a star): the gate's numbers dropped where they make trips.
		UserPath.BootAt(3);
		MVCSContext level = LevelT2.Start(3);
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		LevelT2.Play(level, tripFrom: 0);
		Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.True(LevelT2.Get<IGPGoalChecker>(level).check());
		int stars = LevelT2.Get<IStarsState>(level).GetNumberOfAchivedStars();
		Assert.Equal(1, stars);

		// The win word's clip ends, then the fireworks; the board's exit clip ends and the passed panel comes, its stars hidden.
		Assert.NotNull(Object.FindObjectOfType<SingleTrippyWordView>());
		for (int frame = 0; frame < 1000 && GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL") == null; frame++) PlayerLoop.Step();
		LevelPassedPanelView passed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
		Assert.Null(Object.FindObjectOfType<SingleTrippyWordView>());
		Assert.DoesNotContain(passed.starsAnimatorManager.stars, star => star.activeSelf);
		int score = LevelT2.Get<IScoreCounter>(level).getCurrentScore();
		Assert.Equal(score.ToString(), passed.scoreText.text);
		// Once in (its enter clip's end), its star lands and the coins count up to the star's coins; the next button pops in.
		PlayerLoop.RunFor(6);
		Assert.True(passed.starsAnimatorManager.stars[0].activeSelf);
		Assert.False(passed.starsAnimatorManager.stars[1].activeSelf);
		int earned = GameWorld.Get<ICoinsModel>().GetBalance() - coins;
		Assert.True(earned > 0);
		Assert.Equal(earned.ToString(), passed.coinsText.text);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);

		// Next: back on the map, the pin goes on to level 4 and its pre-play panel comes.
		passed.OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.EndsWith(" 4", GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().levelNumberText.text);

		// Saved on disk: the level passed with its stars and score, the next one to play.
		GameWorld.Boot(keepData: true);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal(GameConstants.LevelProgressState.PASSED, progress.GetLevelProgressInfo(3).LevelState);
		Assert.Equal(stars, progress.GetLevelProgressInfo(3).AchievedStars);
		Assert.Equal(score, progress.GetLevelProgressInfo(3).ReachedScore);
		Assert.Equal(GameConstants.LevelProgressState.CURRENT_TO_PLAY, progress.GetLevelProgressInfo(4).LevelState);
	}

	[Fact]
	public void MovesRunOutShowsItsPanelWhoseGiveUpFailsTheLevelThenRetryAndExitLeaveTheFailedPanel()
	{
		// Level 7, of five moves and 200 points a star (a trip), which five numbers that trip nothing don't reach.
		UserPath.BootAt(7);
		MVCSContext level = LevelT2.Start(7);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		LevelT2.Play(level, tripFrom: 10);
		Assert.Equal(GameEventsFlags.MOVES_RUN_OUT, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal(0, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.False(LevelT2.Get<IGPGoalChecker>(level).check());
		Assert.Equal(new[] { "MOVES_RUN_OUT_PANEL_V3" }, panels);
		Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);

		// The give-up button: the level fails and the panel leaves for the failed panel.
		Tap(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/MOVES_RUN_OUT_PANEL_V3").GetComponentInChildren<GiveUpButtonView>());
		PlayerLoop.Run(30);
		LevelFailedPanelView failed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>();
		Assert.Equal(LevelT2.Get<IScoreCounter>(level).getCurrentScore().ToString(), failed.levelScore.text);
		Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);
		Assert.NotEqual(GameConstants.LevelProgressState.PASSED, GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(7).LevelState);

		// Retry: the level starts again with its moves and no panel left.
		Tap(failed.GetComponentInChildren<LevelFailedPanelRetryButtonView>());
		PlayerLoop.RunFor(5);
		level = GameWorld.Context("LevelBootRootGO");
		Assert.Equal(5, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);

		// The options' back button in a level asks to leave: OK gives up; the failed panel's exit leads to the map.
		Tap(GameObject.Find("UnicoOptionGearOutsideButton").transform);
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("UnicoOptionPanel/SettingsButton").transform);
		PlayerLoop.RunFor(1f);
		Tap("PANELS_SPAWN_STRUCTURE_GP/SURE_WANNA_EXIT_GP_PANEL_NOCU/OKButton");
		PlayerLoop.Run(30);
		Assert.Equal(GameEventsFlags.PLAYER_SURREND, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Tap(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL").GetComponentInChildren<LevelFailedPanelExitButtonView>());
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void ABoardFilledByDragsShowsItsPanelWhoseBuyButtonGoesOnAndATimeLevelsEndShowsTheTimePanel()
	{
		// Level 17 from a saved game with the nine diamonds the board-full panel's buy button asks.
		LevelT2.BootAt(17, diamonds: 9);
		MVCSContext level = LevelT2.Start(17);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		// Numbers dropped where they trip nothing: the board is full, it falls away and its panel comes.
		LevelT2.Play(level, tripFrom: 10);
		Assert.Equal(GameEventsFlags.BOARD_IS_FULL, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.True(LevelT2.Get<IMatrixBoxes>(level).isMatrixFull());
		Assert.Equal(new[] { "BOARD_FULL_PANEL_V2" }, panels);
		// Its buy button (diamonds in hand) buys the clear board with extra moves.
		GameObject boardFull = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BOARD_FULL_PANEL_V2");
		PlayerLoop.Run(1);
		int moves = LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves();
		boardFull.GetComponent<BoardFullPanelView>().normalContinueButton.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		Assert.Equal(moves + 15, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		// The panel goes out, the board comes back and clears with its explosion, and a new turn fills the gate.
		Assert.True(LevelT2.Get<IMatrixBoxes>(level).isMatrixFull());
		PlayerLoop.RunFor(6f);
		Assert.Null(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BOARD_FULL_PANEL_V2"));
		Assert.Equal(0, LevelT2.Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix());
		Assert.True(GameObject.Find("ClearBoardPowerGO").GetComponent<ClearBoardPowerView>().boardExplosionParticle.isPlaying);
		Assert.False(LevelT2.Get<IGateModel>(level).isGateEmpty());

		// The time level (6, 30 s): the clock starts when the start info panel leaves, and its end shows the time panel.
		UserPath.BootAt(6);
		level = LevelT2.Start(6);
		panels.Clear();
		GameWorld.Get<ShowPanelSignal>("UIBootRootGO").AddListener(name => panels.Add(name));
		PlayerLoop.RunFor(29);
		Assert.False(LevelT2.Get<ITimeModel>(level).IsTimeOver());
		Assert.Empty(panels);
		PlayerLoop.RunFor(2);
		Assert.True(LevelT2.Get<ITimeModel>(level).IsTimeOver());
		Assert.Equal(GameEventsFlags.TIME_RUN_OUT, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Equal(new[] { "UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL" }, panels);
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL").GetComponent<TimeRunOutPanelView>());
	}

	[Fact]
	public void UseAllMovesAndUseAllTimeLevelsPassOnceTheirMovesOrTimeAreSpentNotAtTheirScore()
	{
		// Level 8: 100 points a star and ten moves, all to be used; level 13: 100 points a star and 30 s, all to be used.
		foreach (int number in new[] { 8, 13 })
		{
			UserPath.BootAt(number);
			MVCSContext level = LevelT2.Start(number);
			ICurrentLevelInfoModel info = LevelT2.Get<ICurrentLevelInfoModel>(level);
			LevelT2.Play(level, tripFrom: 0, moves: 6);
			Assert.True(LevelT2.Get<IScoreCounter>(level).getCurrentScore() >= 100);
			Assert.Equal(GameEventsFlags.NO_EVENT_HAPPENED, info.CurrentGameEvent);
			LevelT2.Play(level, tripFrom: 0);
			Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, info.CurrentGameEvent);
			Assert.True(number == 8 ? LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves() == 0 : LevelT2.Get<ITimeModel>(level).IsTimeOver());
		}
	}

	[Fact]
	public void Level32WonByTheGatesPaintbrushsTripIsDecidedOnceAndItsScoreReportedOnce()
	{
		// Level 32 (100 points a star): four numbers boxed on boxes 1–4, then the gate's paintbrush dropped on the first
		// colours it as the other two of its side, whose colour trip wins. The shop bar's paintbrush, of the same pool,
		// takes no part in that drag: the end of turn decides once, the leaderboard hears of it once, one passed panel comes.
		UserPath.BootAt(32);
		MVCSContext level = LevelT2.Start(32);
		List<GameEventsFlags> events = new List<GameEventsFlags>();
		LevelT2.Get<ThisGameEventsHappenedDDDSignal>(level).AddListener(events.Add);
		List<long> boards = new List<long>();
		GameWorld.Get<LeaderboardReportScoreDDDSignal>().AddListener((score, board) => boards.Add(score));
		foreach (int box in new[] { 1, 2, 3, 4 }) LevelT2.Drop(box);
		Assert.Equal(80, LevelT2.Get<IScoreCounter>(level).getCurrentScore());
		Assert.Equal(IDMagicTools.PAINTBRUSH, LevelT2.Get<IGateModel>(level).getMt());
		string log = GameWorld.Log(() => { LevelT2.Drop(1); PlayerLoop.RunFor(10); });
		Assert.Equal(new[] { GameEventsFlags.GP_GOAL_ACHIEVED }, events);
		Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.Single(boards);
		Assert.DoesNotContain("Exception", log);
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL"));
	}

	// The map's levels of one kind each (EntryScene.LevelKinds) that a player wins or loses by play.
	public static readonly TheoryData<int> Kinds = new TheoryData<int> { 6, 7, 8, 9, 11, 12, 13, 15, 18, 19, 24, 28, 30, 33, 34, 35 };

	// The map's levels of one kind each, played by drags (those of number trips, 7, 12 and 15, by number: each number to its
	// own side, which trips it; 9 and 19, of colour targets, by colour): won once the level's own target is met, as the game
	// computed it.
	[Theory]
	[MemberData(nameof(Kinds))]
	public void ALevelOfEachKindIsWonByPlayOnceItsOwnTargetIsMet(int number)
	{
		UserPath.BootAt(number);
		MVCSContext level = LevelT2.Start(number);
		LevelT2.Play(level, tripFrom: 0, plan: number switch { 7 or 12 or 15 => LevelT2.ByNumber, 9 or 19 => LevelT2.ByColour, _ => null });
		Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.True(LevelT2.Get<IScoreCounter>(level).getCurrentScore() >= LevelT2.Get<ILevelSettings>(level).GetScoreFor1Star());
		Assert.True(number switch
		{
			6 => !LevelT2.Get<ITimeModel>(level).IsTimeOver(),
			8 => LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves() == 0,
			9 => LevelT2.Get<ICollectTargetModel>(level).IsTargetAchieved() && LevelT2.Get<IBoardStateTargetModel>(level).IsTargetAchieved(),
			12 => LevelT2.Get<IShowAtLeastThisNumberTargetModel>(level).IsTargetAchieved(),
			13 => LevelT2.Get<ITimeModel>(level).IsTimeOver(),
			15 => LevelT2.Get<ITripExactlyOneOfTheseNumbersTargetModel>(level).IsTargetAchieved() && LevelT2.Get<ITripAtLeastThisNumberTargetModel>(level).IsTargetAchieved(),
			18 => LevelT2.Get<IClearBoardTargetModel>(level).IsTargetAchieved(),
			19 => LevelT2.Get<IMultipliersTargetModel>(level).IsTargetAchieved(),
			30 => LevelT2.Get<IBossLifeModel>(level).IsDead(),
			_ => true,
		});
	}

	// The same levels lost by play: a time level's clock run out with no move made; a moves level's numbers dropped where
	// they trip nothing, until its moves run out or its board is full.
	[Theory]
	[MemberData(nameof(Kinds))]
	public void ALevelOfEachKindIsLostByPlayThatMissesItsTarget(int number)
	{
		UserPath.BootAt(number);
		MVCSContext level = LevelT2.Start(number);
		if (LevelT2.Get<IGameTargets>(level).IsTimeLevel()) PlayerLoop.RunFor(31);
		else LevelT2.Play(level, tripFrom: 10);
		Assert.Contains(LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent,
			new[] { GameEventsFlags.TIME_RUN_OUT, GameEventsFlags.MOVES_RUN_OUT, GameEventsFlags.BOARD_IS_FULL, GameEventsFlags.BOARD_IS_FULL_AND_MOVES_RUN_OUT });
		Assert.False(LevelT2.Get<IGPGoalChecker>(level).check());
	}

	[Fact]
	public void CollectAndBoardStateTargetsShowOnThePinsPrePlayPanelAndTheLevelStarts()
	{
		// Level 9: collect 3 red and 2 blue numbers, and a red ×2 multiplier on the top side.
		UserPath.BootAt(9);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameObject.Find("Pallino9").GetComponent<PallinoButtonView>().OnPointerClick(null);
		PlayerLoop.Run(2);

		// Three targets in the three-slot layout: the two colours to collect with their counts, the board state.
		ThirdTargetTypeInPreplay targets = GameObject.Find("PREPLAY_PANEL_NOCU").GetComponentInChildren<ThirdTargetTypeInPreplay>();
		Assert.Equal(new[] { "3", "2" }, System.Array.ConvertAll(targets.GetComponentsInChildren<SingleColorCollectTargetView>(), t => t.GetComponentInChildren<UnityEngine.UI.Text>().text));
		Assert.Equal(3, targets.targets_PH[2].GetComponentsInChildren<TargetInGpView>().Length);
		Assert.True(targets.GetComponentInChildren<BoardStateTargetView>().MultiplierGo[(int)IDSides.UP].activeSelf);

		GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().prePlayePanelPlayLevelButtonView.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(3);
		// The level's start info panel shows them too.
		Assert.Equal(SceneType.S3_LEVEL_SCENE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(2, GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/START_GAME_INFO_TARGET_PANEL").GetComponentsInChildren<SingleColorCollectTargetView>().Length);
	}
}
