using I2.Loc;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 20: options, language, back button.
public class OptionsTests
{
	// A player past level 1 goes from the main screen to the map.
	static void ToTheMap()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void OnTheMapTheGearOpensTheOptionsWhoseButtonsSwitchTheMusicAndWhoseBackLeadsToTheMainScreen()
	{
		ToTheMap();
		UnicoOptionPanelView panel = GameObject.Find("UnicoOptionPanel").GetComponent<UnicoOptionPanelView>();
		UnicoLayerUnderPanelsView layer = GameObject.Find("UnicoLayerUnderPanels").GetComponent<UnicoLayerUnderPanelsView>();
		GameObject musicOffBar = panel.BGM_ICON_ACTIVE.transform.GetChild(0).gameObject;
		GameObject effectsOffBar = panel.FX_ICON_ACTIVE.transform.GetChild(0).gameObject;
		Assert.False(musicOffBar.activeSelf);
		Assert.False(effectsOffBar.activeSelf);

		Tap("UnicoOptionGearOutsideButton");
		Assert.True(panel.IsOpened);
		Assert.True(layer.myImage4Button.enabled);
		Assert.True(GameObject.Find("OptionPanelEnter").GetComponent<AudioSource>().isPlaying);

		// The music button switches the music off and shows its bar; the effects stay on.
		panel.BGM_ICON_ACTIVE.OnPointerClick(null);
		Assert.True(musicOffBar.activeSelf);
		Assert.False(effectsOffBar.activeSelf);
		Assert.False(GameObject.Find("Sigla").GetComponent<AudioSource>().isPlaying);

		// Once its enter clip has ended, a tap on the layer under it closes the panel.
		PlayerLoop.RunFor(0.5f);
		Tap("UnicoLayerUnderPanels");
		Assert.False(panel.IsOpened);
		Assert.False(layer.myImage4Button.enabled);

		// The effects button switches the effects off; the gear inside the panel closes it.
		PlayerLoop.RunFor(0.5f);
		Tap("UnicoOptionGearOutsideButton");
		PlayerLoop.RunFor(0.5f);
		panel.FX_ICON_ACTIVE.OnPointerClick(null);
		Assert.True(effectsOffBar.activeSelf);
		Tap("UnicoOptionPanel/GearInsideButton");
		Assert.False(panel.IsOpened);

		// The panel's back button on the map goes back to the main screen.
		PlayerLoop.RunFor(0.5f);
		Tap("UnicoOptionGearOutsideButton");
		Assert.True(panel.IsOpened);
		PlayerLoop.RunFor(0.5f);
		panel.SettingsButtonGO.OnPointerClick(null);
		Assert.False(panel.IsOpened);
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.MAIN_SCREEN, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void OnTheMapEachPressOfTheBackKeyOffersToLeaveTheAppAndTheNextClosesThatPanel()
	{
		ToTheMap();
		for (int press = 0; press < 2; press++)
		{
			Input.Press(KeyCode.Escape);
			PlayerLoop.Run(30);
			GameObject exitPanel = GameObject.Find("SURE_WANNA_EXIT_APP_PANEL_NOCU");
			Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", exitPanel.transform.parent.name);
			Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);

			// With a panel open, back sends the panel out by its exit; its exit clip takes it off the scene, the map stays.
			Input.Press(KeyCode.Escape);
			PlayerLoop.Run(30);
			Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
			Assert.Null(GameObject.Find("SURE_WANNA_EXIT_APP_PANEL_NOCU"));
			Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		}
	}

	[Fact]
	public void TheOptionsLanguageButtonsSwitchTheLanguage()
	{
		ToTheMap();
		Tap("UnicoOptionGearOutsideButton");
		PlayerLoop.RunFor(0.5f);
		Tap("UnicoOptionPanel/ItalianButton");
		Assert.Equal("Italian", LocalizationManager.CurrentLanguage);
		Tap("UnicoOptionPanel/EnglishButton");
		Assert.Equal("English", LocalizationManager.CurrentLanguage);
	}

	[Fact]
	public void TheChosenLanguageIsKeptAndAppliedAtTheNextLaunch()
	{
		ToTheMap();
		Tap("UnicoOptionGearOutsideButton");
		Tap("UnicoOptionPanel/ItalianButton");

		// The next launch is in Italian: the loading label shows its Italian sprite.
		GameWorld.Boot(keepData: true);
		Assert.Equal("Italian", LocalizationManager.CurrentLanguage);
		Assert.Equal(8, Object.FindObjectOfType<CanvasLoadingView>().LoadingImgTxt.spriteId);
	}
}
