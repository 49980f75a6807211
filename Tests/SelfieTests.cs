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

		slot.onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(SceneType.DALRAVO, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(IDCharacters.MR_BEEN_EVIL, GameWorld.Get<IBraretraInfoModel>().SelfieBoss);
		// The scene's shooter, and its start command again: the context launches (StartSignal) before a
		// shooter in the scene could register (gap left to the lead).
		Shooter(GameObject.Find("DalravoRootGO(Clone)"));
		GameWorld.Get<StartSignal>("DalravoRootGO").Dispatch();
		PlayerLoop.Run(15);
		WebCamTexture webcam = (WebCamTexture)GameObject.Find("Webcam").GetComponent<RawImage>().texture;
		Assert.True(webcam.isPlaying);

		// The shoot button.
		GameObject.Find("BraretraSelfieManagerGO").GetComponent<BraretraSelfieManagerView>().TakeShot();
		PlayerLoop.RunFor(2f);
		Assert.False(webcam.isPlaying);
		Assert.True(BraretraStorator.ExistSelfie(IDCharacters.MR_BEEN_EVIL));
		Assert.True(BraretraStorator.ThrereIsNotification());

		// In the collection the slot now shows the selfie and opens the viewer with it.
		GameWorld.Get<UpdateBraretraSelfiePanelDDDSignal>().Dispatch();
		Assert.True(slot.coloredBraretraImage.activeSelf);
		Texture2D viewed = null;
		GameWorld.Get<EnterInBraretraViewerModeDDDSignal>("SerpeRootGO").AddListener((boss, texture, position) => viewed = texture);
		slot.onTap();
		Assert.NotNull(viewed);
	}

	[Fact]
	public void SlotStaysLockedUntilProgressPassesTheBossLevel()
	{
		GameWorld.Boot();
		ToTheMap();
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(10, GameConstants.LevelProgressState.PLAYABLESTATE));
		BraretraPreviewImageView slot = Slot(IDCharacters.MR_BEEN_EVIL);
		Assert.True(slot.lucchettoImage.activeSelf);
		Assert.False(slot.coloredBraretraImage.activeSelf);
	}


	// The selfie scene's shooter: buttons, shutter flash and the place the boss's selfie goes (blank art).
	static void Shooter(GameObject root)
	{
		Resources.Register("Dalravo/J1_MrBeenSelfieGO", BossSelfiePrefab);
		GameObject shooter = Child(root, "BraretraSelfieManagerGO");
		shooter.SetActive(false);
		BraretraSelfieManagerView view = shooter.AddComponent<BraretraSelfieManagerView>();
		view.switchCameraButton = Child(shooter, "SwitchCameraButton");
		view.preShootButtons = new[] { SelfieButton(shooter, "ShootButton") };
		view.afterShootButtons = new[] { SelfieButton(shooter, "ShareButton"), SelfieButton(shooter, "RetakeButton") };
		view.exitFromBraretraButton = SelfieButton(shooter, "ExitButton");
		view.swipeArea = Child(shooter, "SwipeArea");
		view.loadingBG = Child(shooter, "LoadingBG").AddComponent<SpriteRenderer>();
		view.loadingIcon = Child(shooter, "LoadingIcon").AddComponent<tk2dSprite>();
		view.dummyImageGO = Child(shooter, "DummyImage");
		GameObject shutter = Child(shooter, "PhotoShutterEffect");
		view.photoShutterEffect = shutter.AddComponent<PhotoShutterEffect>();
		view.photoShutterEffect.fadeImage = Child(shutter, "FadeImage").AddComponent<Image>();
		view.baseSelfiePH = Child(shooter, "BaseSelfiePH").transform;
		shooter.SetActive(true);
		PlayerLoop.Run(2);
	}

	static Animator SelfieButton(GameObject parent, string name)
	{
		GameObject button = Child(parent, name);
		button.AddComponent<Button>();
		return button.AddComponent<Animator>();
	}

	// A boss's selfie: the webcam picture beside the character, and its poses.
	static void BossSelfiePrefab(GameObject go)
	{
		BossSelfie selfie = go.AddComponent<BossSelfie>();
		GameObject webcam = Child(go, "Webcam");
		webcam.AddComponent<RectTransform>();
		webcam.AddComponent<RawImage>();
		selfie.WebCamHelper = webcam.AddComponent<WebCamHelper>();
		selfie.Webcam = webcam.AddComponent<WebCamToRawImage>();
		selfie.BackgroundImage = Child(go, "BackgroundImage");
		selfie.selfieStatesManagerView = go.AddComponent<SelfieStatesManagerView>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	static void ToTheMap()
	{
		GameObject.Find("FlowControllerGO").GetComponent<FlowControllerView>().fromMainScreenToSerpe();
		PlayerLoop.RunFor(2f);
	}

	// A slot of the collection panel on the map.
	static BraretraPreviewImageView Slot(IDCharacters boss)
	{
		GameObject go = new GameObject("BraretraPreview" + boss);
		go.transform.SetParent(GameObject.Find("ALL_SERPE_STUFF").transform);
		foreach (string part in new[] { "Gray", "Lucchetto", "Colored" })
			new GameObject(part).transform.SetParent(go.transform);
		go.SetActive(false);
		BraretraPreviewImageView slot = go.AddComponent<BraretraPreviewImageView>();
		slot.bossId = boss;
		slot.button = go.AddComponent<Button>();
		slot.grayBraretraImage = go.transform.GetChild(0).gameObject;
		slot.lucchettoImage = go.transform.GetChild(1).gameObject;
		slot.coloredBraretraImage = go.transform.GetChild(2).gameObject;
		go.SetActive(true);
		PlayerLoop.Run(2);
		return slot;
	}
}

