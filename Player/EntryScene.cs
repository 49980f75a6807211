// The start's part of the engine: the entry scene's root objects with their root components, and the prefabs the game loads.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class EntryScene
{
	public const string NAME = "Entry";

	// Registers the prefabs and the entry scene; LoadScene(NAME) then builds it as the engine loads a scene.
	public static void Register()
	{
		Resources.Register("SceneComplete/MainScreenRootGOv4", go => go.AddComponent<MainScreenBootRoot>());
		Resources.Register("LevelBootRootGO", go => { go.AddComponent<LevelBootRoot>(); go.AddComponent<GPStartSignalView>(); go.AddComponent<TripRunnerView>(); ShopBar(go); Tutorial(go); });
		foreach (string mt in new[] { "PAINTBRUSH", "DICE", "BALLOON", "HOT_AIR_BALLOON", "SWAPPER", "CLAW", "BOOMERANG", "SUPER_PAINTBRUSH", "SUPER_DICE" })
			Resources.Register("GP_Resos/UiInfShopBar/" + mt + "_ShopCTRL", go => ShopController(go, (IDMagicTools)System.Enum.Parse(typeof(IDMagicTools), mt)));
		Resources.Register("GP_Resos/UiInfShopBar/LucchettoGO", go => Child(go, "UnlockLevelText").AddComponent<UnityEngine.UI.Text>());
		Resources.Register("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU", FbConnectionPanel);
		Resources.Register("UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU", go => { go.AddComponent<Animator>(); go.AddComponent<GeneralPanelAnimatorController>(); });
		Resources.Register("Messages/FBRequestedLifeMessageGO", go => FbMessageRow<FbRequestedLifeMessageView>(go));
		Resources.Register("Messages/FBReceivedLifeMessageGO", go =>
		{
			FbReceivedLifeMessageView row = FbMessageRow<FbReceivedLifeMessageView>(go);
			row.heartGO = Child(go, "Heart").transform;
			row.vignettaFullLivesGO = Child(go, "VignettaFullLives").transform;
			Child(go, "Animation").AddComponent<Animator>();
		});
		Resources.Register("UnatantumPanels/OtherPanels/SURE_WANNA_EXIT_APP_PANEL_NOCU", go => { go.AddComponent<Animator>(); go.AddComponent<GeneralPanelAnimatorController>(); });
		Resources.Register("GP_Resos/TutManoGO", go => { go.AddComponent<tk2dSprite>(); go.AddComponent<ManoTutorialView>(); });
		Resources.Register("GP_Resos/HighlighArrow", go => { Child(go, "Arrow").AddComponent<tk2dSprite>(); go.AddComponent<HighlightArrowManagerView>(); });
		SceneManager.RegisterScene(NAME, Build);
	}

	static void Build()
	{
		GameObject crossC = new GameObject("CrossCStuffBootRootGO");
		crossC.AddComponent<DeepSaverErrorsManager>();
		crossC.AddComponent<DeepSaverInitializer>();
		crossC.AddComponent<CrossCStuffBootRoot>();
		Child(crossC, "TrackingManagerGO").AddComponent<TrackingManager>();
		Child(crossC, "IAPPInitializerGO").AddComponent<IAPPInitializerView>();
		Child(crossC, "AchievementSystemManagerGO").AddComponent<AchievementSystemManagerView>();
		GameObject facebook = Child(crossC, "FacebookGO");
		facebook.AddComponent<FbManager>();
		facebook.AddComponent<FbRequestsManager>();
		facebook.AddComponent<FbRequestsRefresher>();
		GameObject syncher = Child(crossC, "TrippyDataSyncherGO");
		syncher.AddComponent<TrippyUserDataSyncherView>();
		syncher.AddComponent<TrippyFbFriendsDataSyncherView>();
		Child(crossC, "SmallHelpersGO").AddComponent<ImageDownloader>();
		GameObject wheelSpins = Child(crossC, "TrippyWheelAvailableSpinManagerGO");
		wheelSpins.AddComponent<SimpleCountDowner>();
		wheelSpins.AddComponent<TrippyWheelAvailableSpinManagerView>();

		GameObject livesAndTimer = new GameObject("LivesAndTimerBootRootGO");
		livesAndTimer.AddComponent<LivesAndTimerBootRoot>();
		GameObject livesManager = Child(livesAndTimer, "LivesManagerGO");
		livesManager.AddComponent<LivesManagerHandlerView>();
		livesManager.AddComponent<SecondsCounterView>();
		livesManager.AddComponent<TimerAndLivesControllerView>();
		livesManager.AddComponent<FullLivesNotificationHandlerView>();

		GameObject ui = new GameObject("UIBootRootGO");
		ui.AddComponent<UIBootRoot>();
		GameObject canvasLoading = Child(ui, "CanvasLoadingGO");
		canvasLoading.AddComponent<RectTransform>();
		GameObject fading = Child(canvasLoading, "FadingBackground");
		fading.AddComponent<RectTransform>();
		Child(canvasLoading, "Hints").AddComponent<UnityEngine.UI.Text>().gameObject.AddComponent<HintsLoaderView>();
		CanvasLoadingView canvasLoadingView = canvasLoading.AddComponent<CanvasLoadingView>();
		canvasLoadingView.fadingBackground = fading.AddComponent<tk2dSprite>();
		canvasLoadingView.LoadingImgTxt = Child(canvasLoading, "LoadingImgTxt").AddComponent<tk2dSprite>();
		Child(ui, "PurchaserGO").AddComponent<PurchaserView>();
		GameObject gpLoader = Child(ui, "GPLoaderGO");
		gpLoader.AddComponent<GPLevelLoaderView>();
		GameObject flow = Child(ui, "FlowControllerGO");
		flow.AddComponent<MainScreenSceneLoaderView>();
		flow.AddComponent<SerpeSceneLoaderView>().SerpeGO = Prefab("SerpeRootGO", Serpe);
		flow.AddComponent<FlowControllerView>().GPLoader = gpLoader;
		Child(ui, "DalravoLoaderGO").AddComponent<DalravoSceneLoaderView>().DalravoScene = Prefab("DalravoRootGO", go => go.AddComponent<DalravoBootRoot>());
		GameObject panelStack = Child(ui, "PanelStackControllerGO");
		panelStack.AddComponent<ButtonsStateToggler>();
		panelStack.AddComponent<SortingLayerChanger>();
		panelStack.AddComponent<PanelStackControllerView>();
		GameObject backButton = Child(ui, "AndroidBackButtonGO");
		backButton.AddComponent<AndroidBackButtonCheckerView>();
		backButton.AddComponent<AndroidBackButtonListenerView>();
		Pond(ui, "CommonPanelsPond", Prefab("PREPLAY_PANEL_NOCU", PrePlayPanel));
		Pond(ui, "OnlySerpePanelsPond", Prefab("MESSAGES_PANEL", MessagesPanel));
	}

	// The map: the pins of the first levels on the long screen, the level pin, the panels' spawn structure, the friends' footer.
	static void Serpe(GameObject root)
	{
		root.AddComponent<SerpeScreenBootRoot>();
		GameObject stuff = Child(root, "ALL_SERPE_STUFF");
		stuff.AddComponent<AllSerpeStuffView>();
		GameObject longScreen = Child(stuff, "LONG_SCREEN_PANEL");
		longScreen.AddComponent<LerpMover>();
		for (int level = 1; level <= 4; level++)
		{
			Child(longScreen, PinLevelPH_NameBijector.GetPinLevelPHNameFromNumber(level));
			GameObject pallino = Child(longScreen, "Pallino" + level);
			GameObject states = Child(pallino, "VisualStates");
			Child(states, "Contorno").AddComponent<tk2dSprite>();
			Child(states, "Sfondo").AddComponent<tk2dSprite>();
			GameObject stars = Child(states, "Stelline");
			for (int star = 1; star <= 3; star++) Child(stars, "Stellina" + star);
			Child(pallino, "LevelNumber").AddComponent<UnityEngine.UI.Text>().text = level.ToString();
			pallino.AddComponent<PallinoButtonView>();
		}
		Child(longScreen, "PinLevel").AddComponent<PinLevelView>();
		GameObject spawnStructure = Child(stuff, "PANELS_SPAWN_STRUCTURE_SERPE");
		spawnStructure.tag = "PanelSpawnStructure";
		spawnStructure.AddComponent<CommonPanelSpawnerView>();
		Child(stuff, "LIVES_HEART_NOCU");
		GameObject footer = Child(stuff, "FRIENDS_SCORE_FOOTER_NOCU");
		GameObject friendsList = Child(footer, "FriendsScoreList");
		Child(footer, "NotLoggedState");
		Child(footer, "LoadingState");
		footer.AddComponent<Animator>();
		footer.AddComponent<UIAnimatorView>();
		footer.AddComponent<FriendScoreFooterView>().ScrollContent = Child(friendsList, "ScrollContent").transform;
	}

	// The pre-play panel: level title, stars, score target, play and target-info buttons.
	static void PrePlayPanel(GameObject panel)
	{
		panel.AddComponent<Animator>();
		GeneralPanelAnimatorController animatorController = panel.AddComponent<GeneralPanelAnimatorController>();
		PreplayPanelView view = panel.AddComponent<PreplayPanelView>();
		view.levelNumberText = Child(panel, "LevelNumberText").AddComponent<UnityEngine.UI.Text>();
		view.textTarget = Child(panel, "TextTarget").AddComponent<UnityEngine.UI.Text>();
		GameObject stars = Child(panel, "ActiveStars");
		view.ActiveStars = new[] { Child(stars, "Star1"), Child(stars, "Star2"), Child(stars, "Star3") };
		view.prePlayePanelPlayLevelButtonView = Child(panel, "PlayButton").AddComponent<PrePlayePanelPlayLevelButtonView>();
		view.prePlayePanelPlayLevelButtonView.generalPanelAnimatorController = animatorController;
		view.targetInPreplayPutter = Child(panel, "TargetPH").AddComponent<TargetInPreplayPutter>();
		view.targetInPreplayPutter.ScoreTargetInPreplay = Prefab("ScoreTargetInPreplay", go =>
		{
			go.AddComponent<ScoreTargetInPreplaySetter>();
			Child(go, "ScoreIcon");
			Child(go, "ScoreText").AddComponent<UnityEngine.UI.Text>();
		});
		view.showTargetInfoPanelButtonInPreplay = Child(panel, "TargetInfoButton").AddComponent<ShowTargetInfoPanelButtonInPreplay>();
	}

	// The Facebook connection panel: loading, success and failed states and the exit button.
	static void FbConnectionPanel(GameObject panel)
	{
		panel.AddComponent<Animator>();
		panel.AddComponent<GeneralPanelAnimatorController>();
		FbConnectionPanelView view = panel.AddComponent<FbConnectionPanelView>();
		view.loadingState = Child(panel, "LoadingState");
		view.successState = Child(panel, "SuccessState");
		view.failedState = Child(panel, "FailedState");
		view.exitButton = Child(panel, "ExitButton");
	}

	// The messages panel: the container of the message rows and the no-messages placeholder.
	static void MessagesPanel(GameObject panel)
	{
		panel.AddComponent<Animator>();
		panel.AddComponent<GeneralPanelAnimatorController>();
		MessagesPanelView view = panel.AddComponent<MessagesPanelView>();
		view.messagesContainer = Child(panel, "MessagesContainer").transform;
		view.noMessagesPh = Child(panel, "NoMessagesPH");
	}

	// A friend's message row: its text and the friend's picture.
	static T FbMessageRow<T>(GameObject row) where T : FbMessageView
	{
		row.AddComponent<UnityEngine.UI.LayoutElement>().preferredHeight = 100;
		T view = row.AddComponent<T>();
		view.msgText = Child(row, "MsgText").AddComponent<UnityEngine.UI.Text>();
		view.profileImage = Child(row, "ProfileImage").AddComponent<UnityEngine.UI.RawImage>();
		return view;
	}

	// A pool of panels, ready to spawn each prefab by its name.
	static void Pond(GameObject parent, string name, params GameObject[] prefabs)
	{
		PathologicalGames.SpawnPool pool = Child(parent, name).AddComponent<PathologicalGames.SpawnPool>();
		foreach (GameObject prefab in prefabs) pool.CreatePrefabPool(new PathologicalGames.PrefabPool(prefab.transform) { preloadAmount = 0 });
	}

	// The level's shop bar: one placeholder per shop place.
	static void ShopBar(GameObject level)
	{
		GameObject bar = Child(level, "UiInfShopBarGO");
		MTShopCTRLPutterView putter = bar.AddComponent<MTShopCTRLPutterView>();
		putter.booster_PH = new[] { Child(bar, "Booster_PH_1").transform, Child(bar, "Booster_PH_2").transform, Child(bar, "Booster_PH_3").transform };
	}

	// The level's tutorial putters (hand, highlight arrow, the level's moments) and the board places the game looks up by tag and name.
	static void Tutorial(GameObject level)
	{
		Child(level, "ManoTutorialPutterGO").AddComponent<ManoTutorialPutterView>();
		Child(level, "HighlightArrowPutterGO").AddComponent<HighlightArrowPutterView>();
		Child(level, "TutorialLevelPutterGO").AddComponent<TutorialLevelPutterView>();
		GameObject board = Child(level, "BoardGO");
		Child(board, "GateGO").tag = "Gate";
		for (int box = 1; box <= 9; box++)
		{
			GameObject boxGO = Child(board, "Box" + box);
			boxGO.tag = "Box";
			boxGO.AddComponent<BoxCollider2D>();
		}
		Child(Child(level, "UI_INF_GP"), "Canvas").AddComponent<UnityEngine.UI.GraphicRaycaster>();
	}

	// A magic tool's shop controller: the place a shopped tool waits on and the buy button shown at zero.
	static void ShopController(GameObject go, IDMagicTools mt)
	{
		BaseShopMTCTRLView controller = go.AddComponent<BaseShopMTCTRLView>();
		controller.IdMagicTool = mt;
		controller.MT_PH = Child(go, "MT_PH").transform;
		controller.BuyButton = Child(go, "BuyButton").AddComponent<MTButtonInGPView>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	// A prefab that the scene holds a reference to.
	static GameObject Prefab(string path, System.Action<GameObject> build)
	{
		Resources.Register(path, build);
		return Resources.Load<GameObject>(path);
	}
}
