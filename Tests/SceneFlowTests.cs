using UnityEngine;
using Xunit;

// Job 2: scene flow.
public class SceneFlowTests
{
	static IGameFlowModel Flow => GameWorld.Get<IGameFlowModel>();

	static bool Loaded(string root) => GameObject.Find(root) != null || GameObject.Find(root + "(Clone)") != null;

	[Fact]
	public void FirstLaunchGoesIntoLevelOneThenNextToTheMapALevelWithItsLoadingOverlayRetryAndExit()
	{
		GameWorld.Boot();
		Assert.Equal(SceneType.MAIN_SCREEN, Flow.CurrentScene);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(1f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.False(Loaded("MainScreenRootGOv4"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		Assert.Equal(1, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);

		// Won, the passed panel's Next: on the map.
		UserPath.WinLevel();
		Assert.False(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// The map's pin and the pre-play panel's Play: the loading overlay covers the way into the level, then goes.
		GameObject overlay = GameObject.Find("CanvasLoadingGO").transform.Find("FadingBackground").gameObject;
		GameObject.Find("Pallino2").GetComponent<PallinoButtonView>().OnPointerClick(null);
		PlayerLoop.Run(5);
		GameObject.Find("PREPLAY_PANEL_NOCU").GetComponent<PreplayPanelView>().prePlayePanelPlayLevelButtonView.onTap();
		bool covered = false;
		for (int frame = 0; frame < 120; frame++) { PlayerLoop.Step(); covered |= overlay.activeSelf; }
		Assert.True(covered);
		PlayerLoop.RunFor(1f);
		Assert.False(overlay.activeSelf);
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		Assert.Equal(2, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);

		// Given up (the signal the level's end sends), the failed panel's Retry plays it again, its Exit leads to the map.
		LevelFailedPanelView failed = GiveUp();
		failed.GetComponentInChildren<LevelFailedPanelRetryButtonView>().onTap();
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		GiveUp().GetComponentInChildren<LevelFailedPanelExitButtonView>().onTap();
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);
	}

	static LevelFailedPanelView GiveUp()
	{
		GameWorld.Get<LevelFailedDCDSignal>("LevelBootRootGO").Dispatch(LevelPlayedResult.GAVE_UP);
		PlayerLoop.RunFor(3f);
		return GameObject.Find("LEVEL_FAILED_PANEL").GetComponent<LevelFailedPanelView>();
	}

	[Fact]
	public void FromTheMapToTheSelfieShooterAndBackThenTheOptionsBackButtonLeadsToTheMainScreen()
	{
		UserPath.BootAt(11);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// Mr Been's slot in the collection, unlocked: the shooter.
		GameObject.Find("BraretraCollectionButton").GetComponent<BraretraCollectionButtonView>().onTap();
		PlayerLoop.Run(5);
		GameObject.Find("BRARETRA_COLLECTION_PANEL/BraretraPreview_" + IDCharacters.MR_BEEN_EVIL).GetComponent<BraretraPreviewImageView>().onTap();
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.DALRAVO, Flow.CurrentScene);
		GameObject.Find("BraretraSelfieManagerGO/ExitButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		// The options gear, then its back button.
		GameObject.Find("UnicoOptionGearOutsideButton").GetComponent<UnicoOptionGearOutsideButtonMView>().onTap();
		PlayerLoop.RunFor(1f);
		GameObject.Find("UnicoOptionPanel/SettingsButton").GetComponent<UnicoOptionBackButtonMView>().onTap();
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

	/// <summary>The level won as its developer wins it: the god panel's easy-win button; then the passed panel's Next, once its next button is in.</summary>
	public static void WinLevel()
	{
		GodPanel().transform.Find("GameplayZone").GetComponentInChildren<EasyWinScriptView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(15f);
		GameObject.Find("LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>().OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().onTapNextButton();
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
