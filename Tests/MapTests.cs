using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 3: the map (serpe): level pins and progress, choosing a level, the pre-play panel and its play button, the friends' scores footer.
public class MapTests
{
	// A saved game whose level to play is that one; the main screen's play: on the map.
	static void BootOnTheMap(int level)
	{
		UserPath.BootAt(level);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	static PallinoButtonView Pin(int level) => GameObject.Find("Pallino" + level).GetComponent<PallinoButtonView>();

	// The pin tapped (it takes the click itself).
	static void Tap(int level)
	{
		Pin(level).OnPointerClick(null);
		PlayerLoop.Run(5);
	}

	static tk2dSprite Outline(int level) => GameObject.Find("Pallino" + level).transform.GetChild(0).GetChild(0).GetComponent<tk2dSprite>();

	static GameObject Star(int level, int star) => GameObject.Find("Pallino" + level).transform.GetChild(0).GetChild(2).GetChild(star - 1).gameObject;

	static GameObject PrePlayPanel => GameObject.Find("PREPLAY_PANEL_NOCU");

	[Fact]
	public void PinsShowTheProgressTheChosenLevelIsPlayedAndWonAndThePinMovesOnToTheNextLevel()
	{
		BootOnTheMap(4);
		Assert.Equal(Color.red, Outline(4).color);
		Assert.Equal(Color.white, Outline(5).color);
		Assert.False(Star(5, 1).activeSelf);
		Assert.Equal("PinLevel_PH_0004", GameObject.Find("PinLevel").transform.parent.name);

		// A blocked level ignores the tap.
		Tap(5);
		Assert.Null(PrePlayPanel);

		Tap(4);
		GameObject panel = PrePlayPanel;
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", panel.transform.parent.name);
		PreplayPanelView view = panel.GetComponent<PreplayPanelView>();
		Assert.EndsWith(" 4", view.levelNumberText.text);
		Assert.DoesNotContain(view.ActiveStars, star => star.activeSelf);
		int star1 = GameWorld.LevelSettings(4).GetComponent<LevelSettingsMandatoryEditorSetter>().ScoreStar1;
		Assert.Equal(star1.ToString(), panel.GetComponentInChildren<ScoreTargetInPreplaySetter>().transform.GetChild(1).GetComponent<Text>().text);
		// While the panel is open the other pins ignore taps.
		Tap(3);
		Assert.EndsWith(" 4", view.levelNumberText.text);

		// Its Play: the level; won by drags, the passed panel's Next leads back to the map.
		MVCSContext level = LevelT2.Start(4);
		Assert.False(panel.activeSelf);
		Assert.Equal("CommonPanelsPond", panel.transform.parent.name);
		Assert.Equal(4, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);
		LevelT2.Play(level, tripFrom: 0);
		PlayerLoop.RunFor(12f);
		GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL/OnlyNextButtonPH/NextButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(3f);

		// Level 4 passed with one star (a grey outline), level 5 the one to play.
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal((Color)new Color32(200, 200, 200, 255), Outline(4).color);
		Assert.True(Star(4, 1).activeSelf);
		Assert.Equal(Color.red, Outline(5).color);
		Assert.Equal("PinLevel_PH_0005", GameObject.Find("PinLevel").transform.parent.name);

		// Level 4 unlocks the balloon: its reward panel comes first, and its continue button offers level 5.
		GameObject reward = GameObject.Find("BALLOON_Unlocked_Panel");
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", reward.transform.parent.name);
		Assert.Null(PrePlayPanel);
		reward.transform.Find("ContinueButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.EndsWith(" 5", PrePlayPanel.GetComponent<PreplayPanelView>().levelNumberText.text);
	}

	[Fact]
	public void ThePrePlayPanelsAndTheLevelsTargetInfoButtonsShowTheLevelsGoal()
	{
		// A score level's goal info: the score's description alone in the one-goal layout; its exit button takes it away.
		BootOnTheMap(10);
		Tap(2);
		GameWorld.Tap("PREPLAY_PANEL_NOCU/TargetInfoButton");
		PlayerLoop.RunFor(1f);
		Transform info = GameObject.Find("PANELS_SPAWN_STRUCTURE_SERPE/TARGET_INFO_PANEL").transform;
		Assert.Equal("ScoreTargetDescription(Clone)", info.Find("Targets1PH/Slot1").GetChild(0).name);
		GameWorld.Tap("TARGET_INFO_PANEL/ExitButton");
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("TARGET_INFO_PANEL"));
		GameWorld.Tap("PREPLAY_PANEL_NOCU/ExitButton");
		PlayerLoop.RunFor(1f);

		// A boss level's, in place of the score's: the boss to defeat, his face and his name.
		Tap(10);
		GameWorld.Tap("PREPLAY_PANEL_NOCU/TargetInfoButton");
		PlayerLoop.RunFor(1f);
		info = GameObject.Find("PANELS_SPAWN_STRUCTURE_SERPE/TARGET_INFO_PANEL").transform;
		BossTargetDescriptionSetter boss = info.GetComponentInChildren<BossTargetDescriptionSetter>();
		Assert.Equal(boss.transform, info.Find("Targets1PH/Slot1").GetChild(0));
		Assert.Equal(1, info.Find("Targets1PH/Slot1").childCount);
		Assert.Equal(1, boss.Face_Ph.childCount);
		Assert.EndsWith(" Devy Man", boss.DescriptionText.text);

		// In the level, its own info button shows the same goal; its exit takes it away, and the level plays on.
		GameWorld.Tap("TARGET_INFO_PANEL/ExitButton");
		PlayerLoop.RunFor(1f);
		GameWorld.Tap("PREPLAY_PANEL_NOCU/ExitButton");
		MVCSContext level = LevelT2.Start(10);
		GameWorld.Tap("LevelBootRootGO(Clone)/TargetInfoButton");
		PlayerLoop.RunFor(1f);
		info = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TARGET_INFO_PANEL").transform;
		Assert.NotNull(info.Find("Targets1PH/Slot1").GetComponentInChildren<BossTargetDescriptionSetter>());
		GameWorld.Tap("TARGET_INFO_PANEL/ExitButton");
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("TARGET_INFO_PANEL"));
		LevelT2.Play(level, tripFrom: 0, moves: 1);
		Assert.Equal(19, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
	}

	[Fact]
	public void TheFootersLoginButtonMakesItWaitAndItLeavesWithThePanel()
	{
		// Nobody is signed in: the pre-play panel's footer asks to log in; its login button (the Facebook stand-in
		// logs nobody in) makes it wait.
		BootOnTheMap(2);
		Tap(1);
		Assert.True(GameObject.Find("NotLoggedState").activeSelf);
		Assert.Null(GameObject.Find("LoadingState"));
		GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU/NotLoggedState/FbLoginButton").GetComponent<Button>().OnPointerClick(null);
		Assert.True(GameObject.Find("LoadingState").activeSelf);
		Assert.Null(GameObject.Find("NotLoggedState"));

		// The login fails; its panel's exit, then the pre-play panel's own takes it away; a new choice opens a new one.
		PlayerLoop.RunFor(1f);
		GameObject.Find("FB_CONNECTION_PANEL_NOCU/ExitButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.NotNull(PrePlayPanel);
		GameWorld.Tap("PREPLAY_PANEL_NOCU/ExitButton");
		PlayerLoop.RunFor(1f);
		Assert.Null(PrePlayPanel);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		Tap(2);
		Assert.EndsWith(" 2", PrePlayPanel.GetComponent<PreplayPanelView>().levelNumberText.text);
		Assert.True(GameObject.Find("NotLoggedState").activeSelf);
	}
}
