using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 18: selfies: unlocked by level, shooter with the webcam stand-in, viewer, collection.
public class SelfieTests
{
	[Fact]
	public void UnlockedSlotOpensTheShooterAndTheShotJoinsTheCollection()
	{
		GameWorld.Boot();
		ToTheMap();
		// Past level 10, Mr Been's level.
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(11, GameConstants.LevelProgressState.PLAYABLESTATE));
		BraretraPreviewImageView slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.False(slot.lucchettoImage.activeSelf);
		Assert.True(slot.grayBraretraImage.activeSelf);

		slot.button.OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.DALRAVO, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(IDCharacters.MR_BEEN_EVIL, GameWorld.Get<IBraretraInfoModel>().SelfieBoss);
		WebCamTexture webcam = (WebCamTexture)GameObject.Find("Webcam").GetComponent<RawImage>().texture;
		Assert.True(webcam.isPlaying);

		// The shoot button.
		GameObject.Find("BraretraSelfieManagerGO").GetComponent<BraretraSelfieManagerView>().TakeShot();
		PlayerLoop.RunFor(2f);
		Assert.False(webcam.isPlaying);
		Assert.True(BraretraStorator.ExistSelfie(IDCharacters.MR_BEEN_EVIL));
		Assert.True(BraretraStorator.ThrereIsNotification());

		// The shooter's exit button: back on the map, the scene gone.
		GameObject.Find("BraretraSelfieManagerGO").GetComponent<BraretraSelfieManagerView>().BackToSerpeAfterShoot();
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Null(GameObject.Find("DalravoRootGO(Clone)"));

		// In the collection, opened again, the slot now shows the selfie and opens the viewer with it; its share button shares the stored
		// selfie, its exit button closes it.
		slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.True(slot.coloredBraretraImage.activeSelf);
		slot.button.OnPointerClick(null);
		PlayerLoop.RunFor(0.5f);
		Assert.Equal(SceneType.BRARETRA_PICTURE_VIEWER, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.NotNull(GameObject.Find("BraretraViewerSwitcherGO").GetComponent<BraretraViewerSwitcherView>().transitionImage.texture);
		Prime31.EtceteraAndroid.sharedItems.Clear();
		GameObject.Find("BraretraViewerGO/ShareButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		Assert.Equal(BraretraStorageKeysBijector.GetStoragePath(IDCharacters.MR_BEEN_EVIL), Assert.Single(Prime31.EtceteraAndroid.sharedItems).imagePath);
		GameObject.Find("BraretraViewerGO").GetComponentInChildren<BraretraViewerExitButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(0.5f);
		Assert.Equal(SceneType.MAP, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Null(GameObject.Find("BraretraViewerSwitcherGO"));
	}

	[Fact]
	public void FromABossLevelToTheShooterAndBackShowsTheLevelProgressOnTheMap()
	{
		GameWorld.Boot();
		ToTheMap();
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(11, GameConstants.LevelProgressState.PLAYABLESTATE));
		GameWorld.Get<PlayLevelButtonPressedDDDSignal>().Dispatch(10);
		PlayerLoop.RunFor(2f);
		Assert.NotNull(GameObject.Find("LevelBootRootGO(Clone)"));
		int updatedPin = 0;
		GameWorld.Get<UpdatePallinoVisualStateDDDSignal>("UIBootRootGO").AddListener(level => updatedPin = level);

		// The level passed panel's selfie button, after replaying the boss level.
		GameWorld.Get<BraretraButtonInGPPressedDDDSignal>().Dispatch(IDCharacters.MR_BEEN_EVIL, new LevelPlayedProgressInfoTO(true, 10, true, GameConstants.LevelProgressState.PASSED));
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("LevelBootRootGO(Clone)"));
		Assert.Equal(SceneType.DALRAVO, GameWorld.Get<IGameFlowModel>().CurrentScene);
		WebCamTexture webcam = (WebCamTexture)GameObject.Find("Webcam").GetComponent<RawImage>().texture;
		Assert.True(webcam.isPlaying);

		// The back button before a shot leaves the scene; nothing is stored, the level's progress shows on the map.
		GameWorld.Get<BraretraShooterGoBackDDDSignal>().Dispatch();
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Null(GameObject.Find("DalravoRootGO(Clone)"));
		Assert.False(webcam.isPlaying);
		Assert.False(BraretraStorator.ExistSelfie(IDCharacters.MR_BEEN_EVIL));
		Assert.Equal(10, updatedPin);
		Assert.Equal(IDCharacters.NoneCharacter, GameWorld.Get<IBraretraInfoModel>().SelfieBoss);
	}

	[Fact]
	public void SlotStaysLockedUntilTheBossLevelIsWonAndShowsUnlockedWhenTheCollectionIsShownAgain()
	{
		UserPath.BootAt(10);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		BraretraPreviewImageView slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.True(slot.lucchettoImage.activeSelf);
		Assert.False(slot.coloredBraretraImage.activeSelf);
		// A tap on it tells which boss to defeat; the panels' exit buttons close them.
		slot.button.OnPointerClick(null);
		PlayerLoop.Run(5);
		GameObject locked = GameObject.Find("BRARETRA_LOCKED_SELFIE_PANEL");
		locked.GetComponentInChildren<ExitButtonCommonView>().onTap();
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("BRARETRA_LOCKED_SELFIE_PANEL"));
		GameObject.Find("BRARETRA_COLLECTION_PANEL").GetComponentInChildren<ExitButtonCommonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.False(slot.gameObject.activeInHierarchy);

		// Mr Been's level won, his selfie panel's Next (not the shooter): the collection, shown again from its button, shows
		// the slot unlocked (its OnEnable on the pooled panel).
		UserPath.PlayFromMap(10);
		UserPath.WinLevel();
		GameObject.Find("BRARETRA1_BEEN_PANEL").GetComponentInChildren<BraretraNextButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(3f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Same(slot, Slot(IDCharacters.MR_BEEN_EVIL));
		Assert.False(slot.lucchettoImage.activeSelf);
		Assert.True(slot.grayBraretraImage.activeSelf);
	}

	static void ToTheMap()
	{
		GameObject.Find("FlowControllerGO").GetComponent<FlowControllerView>().fromMainScreenToSerpe();
		PlayerLoop.RunFor(2f);
	}

	// The map's collection button opens the selfie collection; the boss's slot in it.
	static BraretraPreviewImageView Slot(IDCharacters boss)
	{
		GameObject.Find("BraretraCollectionButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		return GameObject.Find("BRARETRA_COLLECTION_PANEL/BraretraPreview_" + boss).GetComponent<BraretraPreviewImageView>();
	}
}
