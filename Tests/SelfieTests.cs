using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 18: selfies: unlocked by level, shooter with the webcam stand-in, viewer, collection.
public class SelfieTests
{
	[Fact]
	public void UnlockedSlotOpensTheShooterAndTheShotJoinsTheCollection()
	{
		// A saved game past level 10, Mr Been's level.
		ToTheMapAt(11);
		BraretraPreviewImageView slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.False(slot.lucchettoImage.activeSelf);
		Assert.True(slot.grayBraretraImage.activeSelf);

		slot.button.OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.DALRAVO, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(IDCharacters.MR_BEEN_EVIL, GameWorld.Get<IBraretraInfoModel>().SelfieBoss);
		WebCamTexture webcam = (WebCamTexture)GameObject.Find("Webcam").GetComponent<RawImage>().texture;
		Assert.True(webcam.isPlaying);

		// A swipe to the left on the swipe area shows his next pose, one to the right his first again.
		BossSelfie boss = GameObject.Find("BraretraSelfieManagerGO").GetComponentInChildren<BossSelfie>();
		ISelfieState first = boss.GetCurrentState();
		Vector2 area = GameObject.Find("BraretraSelfieManagerGO/SwipeArea").transform.position;
		EasyTouch.Drag(area, area + new Vector2(-60f, 0f));
		Assert.NotSame(first, boss.GetCurrentState());
		EasyTouch.Drag(area, area + new Vector2(60f, 0f));
		Assert.Same(first, boss.GetCurrentState());

		// The shoot button.
		GameObject.Find("BraretraSelfieManagerGO/ShootButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.False(webcam.isPlaying);
		Assert.True(BraretraStorator.ExistSelfie(IDCharacters.MR_BEEN_EVIL));
		Assert.True(BraretraStorator.ThrereIsNotification());

		// The shooter's exit button, once to leave the shot (kept), once more to leave: back on the map, the scene gone.
		for (int tap = 0; tap < 2; tap++)
		{
			GameObject.Find("BraretraSelfieManagerGO/ExitButton").GetComponent<Button>().OnPointerClick(null);
			PlayerLoop.RunFor(1f);
		}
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
		ToTheMapAt(10);
		List<int> updatedPins = new List<int>();
		GameWorld.Get<UpdatePallinoVisualStateDDDSignal>("UIBootRootGO").AddListener(updatedPins.Add);

		// Mr Been's level won, his selfie panel's selfie button.
		UserPath.PlayFromMap(10);
		UserPath.WinLevel();
		GameObject.Find("BRARETRA1_BEEN_PANEL").GetComponentInChildren<BraretraButtonInGpPanelView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("LevelBootRootGO(Clone)"));
		Assert.Equal(SceneType.DALRAVO, GameWorld.Get<IGameFlowModel>().CurrentScene);
		WebCamTexture webcam = (WebCamTexture)GameObject.Find("Webcam").GetComponent<RawImage>().texture;
		Assert.True(webcam.isPlaying);

		// The back key before a shot leaves the scene; nothing is stored, the level's progress shows on the map (its pin
		// passed, the next one's open).
		Input.Press(KeyCode.Escape);
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Null(GameObject.Find("DalravoRootGO(Clone)"));
		Assert.False(webcam.isPlaying);
		Assert.False(BraretraStorator.ExistSelfie(IDCharacters.MR_BEEN_EVIL));
		Assert.Equal(new[] { 10, 11 }, updatedPins);
		Assert.Equal(IDCharacters.NoneCharacter, GameWorld.Get<IBraretraInfoModel>().SelfieBoss);
	}

	[Fact]
	public void SlotStaysLockedUntilTheBossLevelIsWonAndShowsUnlockedWhenTheCollectionIsShownAgain()
	{
		ToTheMapAt(10);
		BraretraPreviewImageView slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.True(slot.lucchettoImage.activeSelf);
		Assert.False(slot.coloredBraretraImage.activeSelf);
		// A tap on it tells which boss to defeat; the panels' exit buttons close them.
		slot.button.OnPointerClick(null);
		PlayerLoop.Run(5);
		GameObject locked = GameObject.Find("BRARETRA_LOCKED_SELFIE_PANEL");
		locked.GetComponentInChildren<ExitButtonCommonView>().GetComponent<Button>().OnPointerClick(null);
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

	// A saved game at that level, the main screen's play button.
	static void ToTheMapAt(int level)
	{
		UserPath.BootAt(level);
		GameWorld.TapPlay();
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
