using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 3: the map (serpe): level pins and progress, choosing a level, the pre-play panel and its play button, the friends' scores footer.
public class MapTests
{
	static ITrippyLevelProgressModel Progress => GameWorld.Get<ITrippyLevelProgressModel>();

	// A fresh game whose first levels have data, with level 1 passed (given stars) and level 2 to play; then on the map.
	static void BootOnTheMap(int starsOfLevelOne)
	{
		GameWorld.Boot();
		for (int level = 1; level <= 4; level++) GameWorld.LevelSettings(level).GetComponent<LevelSettingsMandatoryEditorSetter>().ScoreStar1 = 100 * level;
		Progress.SetLevelProgressInfo(new LevelResultInfo(1, GameConstants.LevelProgressState.PASSED) { AchievedStars = starsOfLevelOne });
		Progress.SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}


	static PallinoButtonView Pin(int level) => GameObject.Find("Pallino" + level).GetComponent<PallinoButtonView>();

	static tk2dSprite Outline(int level) => GameObject.Find("Pallino" + level).transform.GetChild(0).GetChild(0).GetComponent<tk2dSprite>();

	static GameObject Star(int level, int star) => GameObject.Find("Pallino" + level).transform.GetChild(0).GetChild(2).GetChild(star - 1).gameObject;

	static GameObject PrePlayPanel => GameObject.Find("PREPLAY_PANEL_NOCU");

	[Fact]
	public void PinsShowTheProgressAndTheChosenLevelsPrePlayPanelPlaysIt()
	{
		BootOnTheMap(starsOfLevelOne: 2);
		Assert.Equal((Color)new Color32(200, 200, 200, 255), Outline(1).color);
		Assert.Equal(Color.red, Outline(2).color);
		Assert.Equal(Color.white, Outline(3).color);
		Assert.False(Star(3, 1).activeSelf);
		Assert.Equal("PinLevel_PH_0002", GameObject.Find("PinLevel").transform.parent.name);

		// A blocked level ignores the tap.
		Pin(3).OnPointerClick(null);
		Assert.Null(PrePlayPanel);

		Pin(1).OnPointerClick(null);
		GameObject panel = PrePlayPanel;
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", panel.transform.parent.name);
		PreplayPanelView view = panel.GetComponent<PreplayPanelView>();
		Assert.EndsWith(" 1", view.levelNumberText.text);
		Assert.True(view.ActiveStars[0].activeSelf && view.ActiveStars[1].activeSelf);
		Assert.False(view.ActiveStars[2].activeSelf);
		Assert.Equal("100", panel.GetComponentInChildren<ScoreTargetInPreplaySetter>().transform.GetChild(1).GetComponent<Text>().text);
		// Nobody is signed in: the footer asks to log in.
		Assert.True(GameObject.Find("NotLoggedState").activeSelf);
		Assert.Null(GameObject.Find("LoadingState"));

		// While the panel is open the other pins ignore taps.
		PlayerLoop.Run(5);
		Pin(2).OnPointerClick(null);
		Assert.EndsWith(" 1", view.levelNumberText.text);

		view.prePlayePanelPlayLevelButtonView.GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.False(panel.activeSelf);
		Assert.Equal("CommonPanelsPond", panel.transform.parent.name);
		Assert.Equal(SceneType.GP, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(1, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);
	}

	[Fact]
	public void AFooterWaitsForALoginStartedAndLeavesWithThePanel()
	{
		BootOnTheMap(starsOfLevelOne: 3);
		Pin(2).OnPointerClick(null);
		PlayerLoop.Run(5);
		GameWorld.Get<FbLoginStartedDDDSignal>().Dispatch();
		Assert.True(GameObject.Find("LoadingState").activeSelf);
		Assert.Null(GameObject.Find("NotLoggedState"));

		// The pre-play panel leaves: a new choice opens a new one.
		PrePlayPanel.GetComponent<GeneralPanelAnimatorController>().exitFromSceneImmediately();
		PlayerLoop.Run(5);
		Assert.Null(PrePlayPanel);
		Pin(1).OnPointerClick(null);
		Assert.Equal(3, System.Array.FindAll(PrePlayPanel.GetComponent<PreplayPanelView>().ActiveStars, s => s.activeSelf).Length);
	}

	[Fact]
	public void AfterALevelPassedForTheFirstTimeThePinMovesOnItsRewardShowsAndItsContinueOffersTheNextLevel()
	{
		UserPath.BootAt(4);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		UserPath.PlayFromMap(4);
		UserPath.WinLevel();
		// Level 4 passed with one star (a grey outline), level 5 the one to play.
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal((Color)new Color32(200, 200, 200, 255), Outline(4).color);
		Assert.Equal(Color.red, Outline(5).color);
		Assert.False(Star(80, 1).activeSelf);
		Assert.Equal("PinLevel_PH_0005", GameObject.Find("PinLevel").transform.parent.name);

		// Level 4 unlocks the balloon: its reward panel comes first, and its continue button offers level 5.
		GameObject reward = GameObject.Find("BALLOON_Unlocked_Panel");
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", reward.transform.parent.name);
		Assert.Null(PrePlayPanel);
		reward.transform.Find("ContinueButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.EndsWith(" 5", PrePlayPanel.GetComponent<PreplayPanelView>().levelNumberText.text);
	}
}
