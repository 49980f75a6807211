using HedgehogTeam.EasyTouch;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 2: scene flow.
public class SceneFlowTests
{
	static IGameFlowModel Flow => GameWorld.Get<IGameFlowModel>();

	static bool Loaded(string root) => GameObject.Find(root) != null || GameObject.Find(root + "(Clone)") != null;

	[Fact]
	public void FirstLaunchGoesIntoLevelOneGivenUpOnAFullBoardRetriedAndWonThenFromTheMapALevelGivenUpByTheOptionsAndAFullBoardAndLeftWithNoPanelUpTwice()
	{
		GameWorld.Boot();
		Assert.Equal(SceneType.MAIN_SCREEN, Flow.CurrentScene);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(1f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.False(Loaded("MainScreenRootGOv4"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		Assert.Equal(1, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);

		// The board filled by drags, its give-up: the failed panel's Retry plays it again.
		GiveUpOnAFullBoard();
		Tap(Failed().GetComponentInChildren<LevelFailedPanelRetryButtonView>());
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);

		// Won, the passed panel's Next: on the map.
		UserPath.WinLevel();
		Assert.False(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// The paintbrush's reward panel's continue offers level 2; the pre-play panel's Play, tapped twice at once, starts it once: the loading overlay covers the way into the level, then goes.
		GameObject overlay = GameObject.Find("CanvasLoadingGO").transform.Find("FadingBackground").gameObject;
		Tap(GameObject.Find("PAINTBRUSH_Unlocked_Panel/ContinueButton"));
		PlayerLoop.RunFor(1f);
		PrePlayePanelPlayLevelButtonView play = GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().prePlayePanelPlayLevelButtonView;
		Tap(play);
		Tap(play);
		bool covered = false;
		for (int frame = 0; frame < 120; frame++) { PlayerLoop.Step(); covered |= overlay.activeSelf; }
		Assert.True(covered);
		PlayerLoop.RunFor(1f);
		Assert.False(overlay.activeSelf);
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		Assert.Equal(2, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);

		// The options' gear in the level, their back button: the exit panel's exit button says no, still in the level.
		GiveUpByTheOptions("ExitButton");
		Assert.Null(GameObject.Find("SURE_WANNA_EXIT_GP_PANEL_NOCU"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		// Its OK: given up, the failed panel's Retry plays it again.
		GiveUpByTheOptions("OKButton");
		Tap(Failed().GetComponentInChildren<LevelFailedPanelRetryButtonView>());
		PlayerLoop.RunFor(2f);

		// A full board given up again, in this level after its retry: the failed panel comes, its Exit leads to the map.
		GiveUpOnAFullBoard();
		Tap(Failed().GetComponentInChildren<LevelFailedPanelExitButtonView>());
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// No panel is left on the map: the back key asks to leave the app. A second give-up by the options leaves none either.
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		Input.Press(KeyCode.Escape);
		PlayerLoop.RunFor(1f);
		Assert.NotNull(GameObject.Find("SURE_WANNA_EXIT_APP_PANEL_NOCU"));
		Input.Press(KeyCode.Escape);
		PlayerLoop.RunFor(1f);
		UserPath.PlayFromMap(2);
		GiveUpByTheOptions("OKButton");
		Tap(Failed().GetComponentInChildren<LevelFailedPanelExitButtonView>());
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
	}

	// In the level, the options' gear, their back button, then a button of the exit panel.
	static void GiveUpByTheOptions(string button)
	{
		Tap(GameObject.Find("UnicoOptionGearOutsideButton").transform);
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("UnicoOptionPanel/SettingsButton").transform);
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("SURE_WANNA_EXIT_GP_PANEL_NOCU/" + button).transform);
		PlayerLoop.RunFor(1f);
	}

	static void GiveUpOnAFullBoard()
	{
		LevelT2.Play(GameWorld.Context("LevelBootRootGO"), tripFrom: 10);
		PlayerLoop.RunFor(3f);
		Tap(GameObject.Find("BOARD_FULL_PANEL_V2").GetComponentInChildren<GiveUpButtonView>());
	}

	static LevelFailedPanelView Failed()
	{
		PlayerLoop.RunFor(3f);
		return GameObject.Find("LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>();
	}

	[Fact]
	public void LevelThirteenWonByDragsPlaysTheWinWordsSoundShowsItsCoinsAndNextThenTheMentorsGiftPackGivesItsDiamonds()
	{
		UserPath.BootAt(13);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		UserPath.PlayFromMap(13);
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		LevelPassedPanelView passed = UserPath.WinByDrags();
		Assert.True(GameObject.Find("SoundsLoaderGO").transform.Find("YOU_WIN_WORD").GetComponent<AudioSource>().isPlaying);
		Assert.Equal((GameWorld.Get<ICoinsModel>().GetBalance() - coins).ToString(), passed.coinsText.text);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);

		// Next: on the map the boomerang's reward panel, whose mentor opens his gift pack: its diamonds fly to the bar.
		Tap(passed.OnlyNexButtonPH.GetChild(0));
		PlayerLoop.RunFor(15f);
		Assert.NotNull(GameObject.Find("BOOMERANG_Unlocked_Panel_M"));
		Assert.Equal(20, GameWorld.Get<IDiamondsModel>().GetBalance());
	}

	[Fact]
	public void FromTheMapToTheSelfieShooterAndBackThenTheOptionsBackButtonLeadsToTheMainScreen()
	{
		UserPath.BootAt(11);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// Mr Been's slot in the collection, unlocked: the shooter.
		Tap(GameObject.Find("BraretraCollectionButton").transform);
		PlayerLoop.Run(5);
		Tap(GameObject.Find("BRARETRA_COLLECTION_PANEL/BraretraPreview_" + IDCharacters.MR_BEEN_EVIL).transform);
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.DALRAVO, Flow.CurrentScene);
		GameObject.Find("BraretraSelfieManagerGO/ExitButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// The options gear, then its back button.
		Tap(GameObject.Find("UnicoOptionGearOutsideButton").transform);
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("UnicoOptionPanel/SettingsButton").transform);
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.MAIN_SCREEN, Flow.CurrentScene);
		Assert.True(Loaded("MainScreenRootGOv4"));
	}
}

// Shared by the map's tests: a user's way through the scenes, by the scene's controls.
internal static class UserPath
{
	/// <summary>A saved game whose level to play is that one (those before it passed), saved by the game's own code before the boot.</summary>
	public static void BootAt(int level)
	{
		GameWorld.Boot();
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		for (int passed = 1; passed < level; passed++) progress.SetLevelProgressInfo(new LevelResultInfo(passed, GameConstants.LevelProgressState.PASSED));
		progress.SetLevelProgressInfo(new LevelResultInfo(level, GameConstants.LevelProgressState.PLAYABLESTATE));
		progress.SaveOnDisk();
		GameWorld.Boot(keepData: true);
	}

	/// <summary>The map's pin of that level tapped, then its pre-play panel's Play.</summary>
	public static void PlayFromMap(int level)
	{
		GameObject.Find("Pallino" + level).GetComponent<PallinoButtonView>().OnPointerClick(null);
		PlayerLoop.Run(5);
		GameObject.Find("PREPLAY_PANEL_NOCU").transform.Find("PlayButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
	}

	/// <summary>The level won by drags: its passed panel, once in, its coins counted.</summary>
	public static LevelPassedPanelView WinByDrags()
	{
		LevelT2.Play(GameWorld.Context("LevelBootRootGO"), 0, 60);
		for (int frame = 0; frame < 1000 && GameObject.Find("LEVEL_PASSED_PANEL") == null; frame++) PlayerLoop.Step();
		PlayerLoop.RunFor(6f);
		return GameObject.Find("LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
	}

	/// <summary>The level won by drags, then the passed panel's Next.</summary>
	public static void WinLevel()
	{
		WinByDrags().OnlyNexButtonPH.GetComponentInChildren<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(3f);
	}

	/// <summary>The god panel, as its developer opens it: god powers on (the developer's flag on the scene's shower), Shift+G.</summary>
	public static GameObject GodPanel()
	{
		Object.FindObjectOfType<GodPanelsShower>().ActiveGodPowers = true;
		Input.Press(KeyCode.LeftShift, KeyCode.G);
		PlayerLoop.Run(5);
		return GameObject.Find("GeneralGodPowersPanel");
	}
}
