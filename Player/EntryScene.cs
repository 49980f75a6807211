// The start's part of the engine: the entry scene's root objects with their root components, and the prefabs the game loads.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class EntryScene
{
	public const string NAME = "Entry";

	// Registers the prefabs and the entry scene; LoadScene(NAME) then builds it as the engine loads a scene.
	public static void Register()
	{
		Layers.Declare();
		Resources.Register("SceneComplete/MainScreenRootGOv4", go => go.AddComponent<MainScreenBootRoot>());
		Resources.Register("LevelBootRootGO", go => { go.AddComponent<LevelBootRoot>(); go.AddComponent<GPStartSignalView>(); go.AddComponent<VisualGameplayStarterView>(); go.AddComponent<TripRunnerView>(); ShopBar(go); Tutorial(go); Spawners(go); Boosters(go); Child(go, "GPThemeControllerGO").AddComponent<GPThemeControllerView>(); LevelEnd(go); });
		foreach (GPTheme theme in System.Enum.GetValues(typeof(GPTheme)))
			Resources.Register(GPThemesBijector.GetResourcePath(theme), go => { Sound(go, GPThemesBijector.GetSoundID(theme), true); go.AddComponent<SoundsLoader>(); });
		foreach (string mt in new[] { "PAINTBRUSH", "DICE", "BALLOON", "HOT_AIR_BALLOON", "SWAPPER", "CLAW", "BOOMERANG", "SUPER_PAINTBRUSH", "SUPER_DICE" })
			Resources.Register("GP_Resos/UiInfShopBar/" + mt + "_ShopCTRL", go => ShopController(go, (IDMagicTools)System.Enum.Parse(typeof(IDMagicTools), mt)));
		Resources.Register("GP_Resos/UiInfShopBar/LucchettoGO", go => Child(go, "UnlockLevelText").AddComponent<UnityEngine.UI.Text>());
		Resources.Register("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU", FbConnectionPanel);
		Resources.Register("UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL", PurchaseDiamondsPanel);
		Resources.Register("UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU", BarePanel);
		Resources.Register("UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU", go => { BarePanel(go); Child(go, "BuyButton").AddComponent<LiftLivesLifetimeBuyButtonView>(); });
		Resources.Register("Messages/FBRequestedLifeMessageGO", go => FbMessageRow<FbRequestedLifeMessageView>(go));
		Resources.Register("Messages/FBReceivedLifeMessageGO", go =>
		{
			FbReceivedLifeMessageView row = FbMessageRow<FbReceivedLifeMessageView>(go);
			row.heartGO = Child(go, "Heart").transform;
			row.vignettaFullLivesGO = Child(go, "VignettaFullLives").transform;
			Child(go, "Animation").AddComponent<Animator>();
		});
		Resources.Register("UnatantumPanels/OtherPanels/SURE_WANNA_EXIT_APP_PANEL_NOCU", BarePanel);
		Resources.Register("GP_Resos/TutManoGO", go => { go.AddComponent<tk2dSprite>(); go.AddComponent<ManoTutorialView>(); });
		foreach (string selfie in new[] { "J1_MrBeenSelfieGO", "J2_MoonieManSelfieGO", "J3_VampyManSelfieGO", "J4_JohnOneEyeSelfieGO", "J5_JustyManSelfieGO" })
			Resources.Register("Dalravo/" + selfie, BossSelfiePrefab);
		Resources.Register("UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL", EndPanel<TimeRunOutPanelView>);
		Resources.Register("UnatantumPanels/OnlyGPPanels/START_GAME_INFO_TARGET_PANEL", go => { EndPanel<StartGameInfoPanelView>(go); go.GetComponent<StartGameInfoPanelView>().TargetInPreplayPutter = TargetPutter(go); });
		Resources.Register("UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL", BarePanel);
		Resources.Register("GP_Resos/YouWinWord/YOU_WIN_WORD", go => { go.AddComponent<tk2dSprite>(); go.AddComponent<SingleTrippyWordView>(); go.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.TrippyWord(); });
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
		Sounds(crossC);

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
		Child(ui, "DalravoLoaderGO").AddComponent<DalravoSceneLoaderView>().DalravoScene = Prefab("DalravoRootGO", Dalravo);
		GameObject panelStack = Child(ui, "PanelStackControllerGO");
		panelStack.AddComponent<ButtonsStateToggler>();
		panelStack.AddComponent<SortingLayerChanger>();
		panelStack.AddComponent<PanelStackControllerView>();
		GameObject backButton = Child(ui, "AndroidBackButtonGO");
		backButton.AddComponent<AndroidBackButtonCheckerView>();
		backButton.AddComponent<AndroidBackButtonListenerView>();
		Pond(ui, "CommonPanelsPond", Prefab("PREPLAY_PANEL_NOCU", PrePlayPanel), Prefab("LIVES_PANEL_FB_NOCU", LivesPanel), Prefab("COINS_SHOP_PANEL_NOCU", BarePanel), Prefab("DIAMOND_SHOP_PANEL_NOCU", BarePanel));
		Pond(ui, "DigitsPond", System.Array.ConvertAll(PooledObjects.WhiteDigits, digit => Prefab(digit, go => { go.AddComponent<MeshRenderer>(); go.AddComponent<tk2dSprite>(); })));
		GameObject numbers = Child(ui, "NumberGOsCreator");
		numbers.AddComponent<SortingLayerChanger>();
		numbers.AddComponent<NumberGOsCreator>().OneDigitNumberStruct = Prefab("OneDigitNumberStruct", go => Child(go, "DigitPH")).transform;
		Pond(ui, "OnlySerpePanelsPond", Prefab("MESSAGES_PANEL", MessagesPanel));
		Pond(ui, "OnlyGPPanelsPond", Prefab("MOVES_RUN_OUT_PANEL_V3", EndPanel<MovesRunOutPanelView>), Prefab("BOARD_FULL_PANEL_V2", EndPanel<BoardFullPanelView>), Prefab("LEVEL_PASSED_PANEL", LevelPassedPanel), Prefab("LEVEL_FAILED_PANEL", LevelFailedPanel));
		LevelsSettings();
	}

	// The data of the map's levels, on the objects the settings parser looks up by name: each a moves level with a plain
	// number of moves and ascending star scores, the nine magic tools its setter names as the default set; generator,
	// numbers and goal (the score) are the parser's defaults.
	static void LevelsSettings()
	{
		GameObject levels = new GameObject("LevelsSettingsGO");
		for (int level = 1; level <= 4; level++)
		{
			GameObject settings = Child(levels, InfoLevelName.PREFIX_LEVEL_SETTINGS_NAME + LevelsNameBijector.GetLevelNumberInString(level));
			LevelSettingsMandatoryEditorSetter mandatory = settings.AddComponent<LevelSettingsMandatoryEditorSetter>();
			mandatory.GPMode = GameplayMode.MOVES;
			mandatory.MovesOrSeconds = 20;
			mandatory.ScoreStar1 = 1000;
			mandatory.ScoreStar2 = 2000;
			mandatory.ScoreStar3 = 3000;
			mandatory.OverrideDefaultMtGp = true;
			mandatory.magicToolsInGP = new[] { IDMagicTools.PAINTBRUSH, IDMagicTools.DICE, IDMagicTools.SUPER_PAINTBRUSH, IDMagicTools.SUPER_DICE,
				IDMagicTools.BALLOON, IDMagicTools.HOT_AIR_BALLOON, IDMagicTools.BOOMERANG, IDMagicTools.CLAW, IDMagicTools.SWAPPER };
			settings.AddComponent<LevelSettingsFacultativeEditorSetter>();
			settings.AddComponent<LevelSettingsGPGoalEditorSetter>();
		}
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
		GameObject livesHeart = Child(stuff, "LIVES_HEART_NOCU");
		livesHeart.AddComponent<LivesButtonView>();
		GameObject livesQuantity = Child(livesHeart, "LivesQuantity");
		livesQuantity.AddComponent<UnityEngine.UI.Text>();
		livesQuantity.AddComponent<QuantityIntTextUpdater>();
		livesQuantity.AddComponent<LivesQuantityView>();
		GameObject footer = Child(stuff, "FRIENDS_SCORE_FOOTER_NOCU");
		GameObject friendsList = Child(footer, "FriendsScoreList");
		Child(footer, "NotLoggedState");
		Child(footer, "LoadingState");
		footer.AddComponent<Animator>();
		footer.AddComponent<UIAnimatorView>();
		footer.AddComponent<FriendScoreFooterView>().ScrollContent = Child(friendsList, "ScrollContent").transform;
		SelfieViewer(stuff);
		OptionsPanel(stuff);
	}

	// The selfie scene: the shooter with its buttons, the shutter flash and the place the boss's selfie goes.
	static void Dalravo(GameObject root)
	{
		root.AddComponent<DalravoBootRoot>();
		GameObject shooter = Child(root, "BraretraSelfieManagerGO");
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
		view.photoShutterEffect.fadeImage = Child(shutter, "FadeImage").AddComponent<UnityEngine.UI.Image>();
		view.baseSelfiePH = Child(shooter, "BaseSelfiePH").transform;
	}

	static Animator SelfieButton(GameObject parent, string name)
	{
		GameObject button = Child(parent, name);
		button.AddComponent<UnityEngine.UI.Button>();
		return button.AddComponent<Animator>();
	}

	// A boss's selfie: the webcam picture beside the character, and its poses.
	static void BossSelfiePrefab(GameObject go)
	{
		BossSelfie selfie = go.AddComponent<BossSelfie>();
		GameObject webcam = Child(go, "Webcam");
		webcam.AddComponent<RectTransform>();
		webcam.AddComponent<UnityEngine.UI.RawImage>();
		selfie.WebCamHelper = webcam.AddComponent<WebCamHelper>();
		selfie.Webcam = webcam.AddComponent<WebCamToRawImage>();
		selfie.BackgroundImage = Child(go, "BackgroundImage");
		selfie.selfieStatesManagerView = go.AddComponent<SelfieStatesManagerView>();
	}

	// The selfie viewer on the map: its canvas, the picture that grows from the tapped slot and the viewer's buttons.
	static void SelfieViewer(GameObject parent)
	{
		GameObject canvas = Child(parent, "BraretraCanvasGO");
		GameObject switcher = Child(canvas, "BraretraViewerSwitcherGO");
		GameObject viewer = Child(switcher, "BraretraViewerGO");
		Animator exit = SelfieButton(viewer, "ExitButton");
		exit.gameObject.AddComponent<BraretraViewerExitButtonView>();
		viewer.AddComponent<BraretraViewer>().uiButtons = new[] { SelfieButton(viewer, "RetakeButton"), SelfieButton(viewer, "ShareButton"), exit };
		BraretraViewerSwitcherView view = switcher.AddComponent<BraretraViewerSwitcherView>();
		view.transitionImage = Child(switcher, "TransitionImage").AddComponent<UnityEngine.UI.RawImage>();
		view.braretraViewerGo = viewer;
		canvas.AddComponent<BraretraCanvasView>().braretraViewerSwitcherView = view;
	}

	// The lives panel: hearts, particles, texts, the lives number, the refill button and the lift-lives heart.
	static void LivesPanel(GameObject panel)
	{
		BarePanel(panel);
		GeneralPanelAnimatorController animatorController = panel.GetComponent<GeneralPanelAnimatorController>();
		panel.AddComponent<Canvas>();
		LivesPanel_FB_VisualModeSetter setter = panel.AddComponent<LivesPanel_FB_VisualModeSetter>();
		setter.panelBackgroundSprite = Child(panel, "Background").AddComponent<tk2dSlicedSprite>();
		setter.fullHeart = Child(panel, "FullHeart");
		setter.brokenHeart = Child(panel, "BrokenHeart");
		setter.happyNumes = setter.normalNumes = setter.sadNumes = new GameObject[0];
		setter.numesNumberPH = new Transform[0];
		setter.particleSystemNormal = Child(panel, "ParticleSystemNormal");
		setter.particleSystemFullLives = Child(panel, "ParticleSystemFullLives");
		setter.heartLittleExplosionParticle = Particles(panel, "HeartLittleExplosion");
		setter.heartsExplosionParticle = Particles(panel, "HeartsExplosion");
		setter.timeText = Child(panel, "TimeText").AddComponent<UnityEngine.UI.Text>();
		setter.descriptionTextGO = Child(panel, "DescriptionText");
		setter.descriptionText = setter.descriptionTextGO.AddComponent<UnityEngine.UI.Text>();
		setter.livesQuantityPH = Child(panel, "LivesQuantityPH").transform;
		setter.watchVideoButtonPH = Child(panel, "WatchVideoButtonPH").transform;
		setter.refillLivesButtonGO = Child(panel, "RefillLivesButton");
		setter.refillLivesButtonGO.AddComponent<RefillLivesButtonView>().animatorController = animatorController;
		GameObject liftLivesButton = Child(panel, "LiftLivesButton");
		setter.livesLifterHeartRigidbody2D = liftLivesButton.AddComponent<Rigidbody2D>();
		liftLivesButton.AddComponent<LiftLivesShowPanelButton>();
		panel.AddComponent<LiftLivesButtonShowerLogicView>().liftLivesButtonGO = liftLivesButton;
		panel.AddComponent<LivesPanel_FB_View>();
	}

	// The pre-play panel: level title, stars, score target, play and target-info buttons.
	static void PrePlayPanel(GameObject panel)
	{
		BarePanel(panel);
		GeneralPanelAnimatorController animatorController = panel.GetComponent<GeneralPanelAnimatorController>();
		PreplayPanelView view = panel.AddComponent<PreplayPanelView>();
		view.levelNumberText = Child(panel, "LevelNumberText").AddComponent<UnityEngine.UI.Text>();
		view.textTarget = Child(panel, "TextTarget").AddComponent<UnityEngine.UI.Text>();
		GameObject stars = Child(panel, "ActiveStars");
		view.ActiveStars = new[] { Child(stars, "Star1"), Child(stars, "Star2"), Child(stars, "Star3") };
		view.prePlayePanelPlayLevelButtonView = Child(panel, "PlayButton").AddComponent<PrePlayePanelPlayLevelButtonView>();
		view.prePlayePanelPlayLevelButtonView.generalPanelAnimatorController = animatorController;
		view.targetInPreplayPutter = TargetPutter(panel);
		view.showTargetInfoPanelButtonInPreplay = Child(panel, "TargetInfoButton").AddComponent<ShowTargetInfoPanelButtonInPreplay>();
	}

	// The place a panel shows the level's target: the score target, or the boss to defeat (its face, one blank for all, and its name).
	static TargetInPreplayPutter TargetPutter(GameObject panel)
	{
		TargetInPreplayPutter putter = Child(panel, "TargetPH").AddComponent<TargetInPreplayPutter>();
		putter.ScoreTargetInPreplay = Prefab("ScoreTargetInPreplay", go =>
		{
			go.AddComponent<ScoreTargetInPreplaySetter>();
			Child(go, "ScoreIcon");
			Child(go, "ScoreText").AddComponent<UnityEngine.UI.Text>();
		});
		putter.BossTargetInPreplay = Prefab("BossTargetInPreplay", go =>
		{
			BossTargetDescriptionSetter boss = go.AddComponent<BossTargetDescriptionSetter>();
			boss.Face_Ph = Child(go, "Face_PH").transform;
			boss.MrBeenFace = boss.MoonieManFace = boss.VampyManFace = boss.JohnOneEyeFace = boss.JustyManFace = Prefab("BossFace", face => { });
			boss.DescriptionText = Child(go, "DescriptionText").AddComponent<UnityEngine.UI.Text>();
		});
		return putter;
	}

	// The panel of a store purchase: waiting, failed and succeeded headers and contents, and the exit button.
	static void PurchaseDiamondsPanel(GameObject panel)
	{
		BarePanel(panel);
		IAPPPurchasePanelView view = panel.AddComponent<IAPPPurchasePanelView>();
		view.exitButton = Child(panel, "ExitButton");
		view.waitingPurhcaseHeader = Child(panel, "WaitingHeader");
		view.failedPurhcaseHeader = Child(panel, "FailedHeader");
		view.succeededPurhcaseHeader = Child(panel, "SucceededHeader");
		view.waitingPurhcaseContent = Child(panel, "WaitingContent");
		view.failedPurhcaseContent = Child(panel, "FailedContent");
		view.failedPurhcaseMaybenoInternetContent = Child(panel, "FailedMaybeNoInternetContent");
		view.succeededPurhcaseContet = Child(panel, "SucceededContent");
	}

	// A panel as the panel spawner and stack handle it, with nothing inside: its animator's enter and exit clips call it in and out.
	static void BarePanel(GameObject panel)
	{
		panel.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.Panel();
		panel.AddComponent<GeneralPanelAnimatorController>();
	}

	// The Facebook connection panel: loading, success and failed states and the exit button.
	static void FbConnectionPanel(GameObject panel)
	{
		BarePanel(panel);
		FbConnectionPanelView view = panel.AddComponent<FbConnectionPanelView>();
		view.loadingState = Child(panel, "LoadingState");
		view.successState = Child(panel, "SuccessState");
		view.failedState = Child(panel, "FailedState");
		view.exitButton = Child(panel, "ExitButton");
	}

	// The messages panel: the container of the message rows and the no-messages placeholder.
	static void MessagesPanel(GameObject panel)
	{
		BarePanel(panel);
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

	// The level's boosters: the board's placeholder that its animator moves, the clear-board power with its explosion, the extra-moves power.
	static void Boosters(GameObject level)
	{
		GameObject boardPH = Child(level, "BOARD_PH");
		boardPH.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.Board();
		boardPH.AddComponent<BoardAnimatorView>();
		GameObject clearBoard = Child(level, "ClearBoardPowerGO");
		clearBoard.AddComponent<ClearBoardPowerView>().boardExplosionParticle = Child(clearBoard, "BoardExplosionParticle").AddComponent<ParticleSystem>();
		Child(level, "ExtraMovesPowerGO").AddComponent<ExtraMovesPowerMView>();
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
		// Children keep their place in the world when parented, so each part is built where it is and then moved.
		GameObject gate = Child(board, "GateGO");
		Gate(gate);
		gate.transform.localPosition = new Vector3(0f, -2f * BOX_SPACING, 0f);
		for (int side = 0; side < 3; side++)
		{
			GameObject sideGO = Side(board, GONamesBijector.getSideGOName(side));
			for (int box = 0; box < 3; box++)
			{
				GameObject boxGO = Child(sideGO, "Box" + (side * 3 + box + 1));
				Box(boxGO);
				boxGO.transform.localPosition = new Vector3((box - 1) * BOX_SPACING, (1 - side) * BOX_SPACING, 0f);
			}
		}
		board.AddComponent<GPElementGOsFinder>();
		Child(level, "MT_USAGE_SPECIAL_AREA_PH");
		Child(Child(level, "UI_INF_GP"), "Canvas").AddComponent<UnityEngine.UI.GraphicRaycaster>();
	}

	// The gate, below the board: the place the next nume spawns (child 0), the place a magic tool spawns (child 1), the
	// spawning effect; its collider on the layer a dragged number and a tool land on besides boxes.
	static void Gate(GameObject gate)
	{
		gate.tag = "Gate";
		gate.layer = Layers.DROP_PLACE;
		gate.AddComponent<BoxCollider2D>().size = new Vector2(BOX_SIZE, BOX_SIZE);
		Child(gate, "NumeSpawnPH");
		Child(gate, "MTSpawnPH");
		Particles(gate, "NumeSpawningEffect");
		gate.AddComponent<GateView>();
	}

	// The board's boxes: a row of three a side, their size and the distance between their centres (a boss's power lands
	// 5 units above its box and takes the nearest box, so the rows stand more than 10 apart).
	const float BOX_SIZE = 10f;
	const float BOX_SPACING = 11f;

	// A side of the board (Side1 up, Side2 left, Side3 right, as the side's name tells), the parent of its three boxes:
	// its trip effects and the animator whose trip clips end the trip animation.
	static GameObject Side(GameObject board, string name)
	{
		GameObject side = Child(board, name);
		side.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.Side();
		SideView view = side.AddComponent<SideView>();
		view.trisEffectImage = Child(side, "TrisEffectImage").AddComponent<SpriteRenderer>();
		view.particleColorNumberTrisEffectExlosion = Particles(side, "ColorNumberTrisEffectExplosion");
		view.particleColorNumberTrisEffectExlosionAura = Particles(side, "ColorNumberTrisEffectExplosionAura");
		view.explosionWave = Particles(side, "ExplosionWave");
		view.BigAuraBox = new[] { Particles(side, "BigAuraBox1"), Particles(side, "BigAuraBox2"), Particles(side, "BigAuraBox3") };
		return side;
	}

	// A board box, on the box layer with its collider: its shadow, freeze shadow and tuft, highlight outline and the
	// multiplier's energy balls.
	static void Box(GameObject box)
	{
		box.tag = "Box";
		box.layer = Layers.CELLA;
		box.AddComponent<BoxCollider2D>().size = new Vector2(BOX_SIZE, BOX_SIZE);
		box.AddComponent<tk2dSprite>();
		BoxView view = box.AddComponent<BoxView>();
		view.thisFreezeBoxShadow = Child(box, "FreezeBoxShadow").AddComponent<tk2dSprite>();
		view.ciuffoFreezedSprite = Child(box, "CiuffoFreezed").AddComponent<tk2dSprite>();
		GameObject contorno = Child(box, "ContornoBox");
		view.contornoBox = contorno.AddComponent<BoxHighlighter>();
		view.contornoBox.contornoHighlighted = Child(contorno, "ContornoHighlighted").AddComponent<tk2dSprite>();
		view.EnergyBallPS = Particles(box, "EnergyBall");
		view.EnergyBall = view.EnergyBallPS.gameObject;
		view.EnergyBallBoomPS = Particles(box, "EnergyBallBoom");
		view.EnergyBallBoom = view.EnergyBallBoomPS.gameObject;
	}

	// The level's spawners and their pools: numes with their coloured bodies (their digits come from the UI's pool),
	// the magic tools by the name of their id; the box shadows.
	static void Spawners(GameObject level)
	{
		Child(level, "FULL_NUME_SPAWNER_GO").AddComponent<FullNumeSpawner>();
		Child(level, "MT_SPAWNER_GO").AddComponent<MTSpawnerView>();
		Child(level, "BoxShadowsGO").AddComponent<BoxShadows>();
		GameObject ponds = Child(level, "PondsInitializerGO");
		ponds.AddComponent<PondsInitializerView>();
		GameObject bodyNumes = Child(ponds, "BodyNumesPond");
		PrefabPond(bodyNumes, Prefab("FullNume", FullNume));
		BodyNumesPondView bodies = bodyNumes.AddComponent<BodyNumesPondView>();
		bodies.BluBody = NumeBody(GameColors.BLUE);
		bodies.GreenBody = NumeBody(GameColors.GREEN);
		bodies.OrangeBody = NumeBody(GameColors.ORANGE);
		bodies.RedBody = NumeBody(GameColors.RED);
		bodies.VioletBody = NumeBody(GameColors.VIOLET);
		bodies.YellowBody = NumeBody(GameColors.YELLOW);
		PrefabPond(Child(level, "MagicTools_Pond"), MagicTool<PaintbrushView>(IDMagicTools.PAINTBRUSH), MagicTool<DiceView>(IDMagicTools.DICE),
			MagicTool<BalloonView>(IDMagicTools.BALLOON), MagicTool<HotAirBalloonView>(IDMagicTools.HOT_AIR_BALLOON),
			MagicTool<SuperPaintBrushView>(IDMagicTools.SUPER_PAINTBRUSH), MagicTool<SuperDiceView>(IDMagicTools.SUPER_DICE),
			MagicTool<BoomerangView>(IDMagicTools.BOOMERANG), MagicTool<ClawView>(IDMagicTools.CLAW), MagicTool<SwapperView>(IDMagicTools.SWAPPER),
			MagicTool<FreezeOneNumeView>(IDMagicTools.FREEZE_ONE_NUME), MagicTool<FreezeSideView>(IDMagicTools.FREEZE_SIDE));
	}

	// A pool inside a prefab: its prefab pools are set on it and made when the level's copy wakes.
	static void PrefabPond(GameObject pond, params GameObject[] prefabs)
	{
		PathologicalGames.SpawnPool pool = pond.AddComponent<PathologicalGames.SpawnPool>();
		foreach (GameObject prefab in prefabs) pool.perPrefabPoolOptions.Add(new PathologicalGames.PrefabPool(prefab.transform) { preloadAmount = 0 });
	}

	// A nume: its animator, collider, body and drag, the place of its body and the places of its one, two or three digits.
	static void FullNume(GameObject nume)
	{
		nume.layer = Layers.TOUCHABLE;
		nume.AddComponent<Animator>();
		nume.AddComponent<CollideManager>();
		nume.AddComponent<BoxCollider2D>();
		nume.AddComponent<Rigidbody2D>();
		nume.AddComponent<DragElement>();
		Child(nume, "BodyPH").AddComponent<NumeBodyPlacer>();
		GameObject number = Child(nume, "NumberPH");
		NumeNumberPlacer digits = number.AddComponent<NumeNumberPlacer>();
		digits.cifra_1_1_PH = Child(number, "Cifra_1_1_PH").transform;
		digits.cifra_2_1_PH = Child(number, "Cifra_2_1_PH").transform;
		digits.cifra_2_2_PH = Child(number, "Cifra_2_2_PH").transform;
		digits.cifra_3_1_PH = Child(number, "Cifra_3_1_PH").transform;
		digits.cifra_3_2_PH = Child(number, "Cifra_3_2_PH").transform;
		digits.cifra_3_3_PH = Child(number, "Cifra_3_3_PH").transform;
		nume.AddComponent<FullNumeView>();
	}

	// A nume's body of one colour, named as the body placer asks for it, with its face's animator.
	static Transform NumeBody(GameColors color)
	{
		return Prefab(GONamesBijector.getBodyGONameFromGameColor(color), body =>
		{
			body.AddComponent<MeshRenderer>();
			body.AddComponent<tk2dSprite>();
			body.AddComponent<ExpressionNumeManagerView>().faceAnimator = body.AddComponent<Animator>();
		}).transform;
	}

	// A magic tool, named by its id as the spawner asks for it: its scripts, collider and rotator, its art under its
	// first child, and the particles, sprites and ropes its view names.
	static GameObject MagicTool<T>(IDMagicTools id) where T : Component
	{
		return Prefab(id.ToString(), go =>
		{
			Child(go, "Body").AddComponent<Animator>().gameObject.AddComponent<MeshRenderer>();
			go.AddComponent<Animator>();
			go.AddComponent<CollideManager>();
			go.AddComponent<DragElement>();
			go.AddComponent<CircleCollider2D>();
			go.AddComponent<Rotator>();
			go.AddComponent<CommonMTBehavior>().backgroundParticle = Particles(go, "BackgroundParticle");
			Component view = go.AddComponent<T>();
			if (view is FreezeOneNumeView || view is FreezeSideView) go.GetComponent<Animator>().runtimeAnimatorController = AnimatorClips.FreezeTool();
			if (view is PaintbrushView brush) { brush.smokeParticle = Particles(go, "SmokeParticle"); brush.spriteImage = Child(go, "SpriteImage").AddComponent<tk2dSprite>(); }
			if (view is DiceView dice) { dice.sprite = Child(go, "Sprite").AddComponent<tk2dSprite>(); dice.smokeOnCollisionWithNume = Particles(go, "SmokeOnCollisionWithNume"); }
			if (view is SuperPaintBrushView superBrush) { superBrush.ParticleTrack = Particles(go, "ParticleTrack"); superBrush.BigBrushSprite = Child(go, "BigBrushSprite").AddComponent<tk2dSprite>(); }
			if (view is SuperDiceView superDice) { superDice.superDiceSprite = Child(go, "SuperDiceSprite").AddComponent<tk2dSprite>(); superDice.particleTrack = Particles(go, "ParticleTrack"); }
			if (view is BoomerangView boomerang) boomerang.numePuffParticle = Particles(go, "NumePuffParticle");
			if (view is FreezeSideView freezeSide) freezeSide.auraEffect = Particles(go, "AuraEffect");
			if (view is HotAirBalloonView balloon)
			{
				go.AddComponent<MeshRenderer>();
				go.AddComponent<HingeJoint2D>();
				balloon.NumesPH = Child(go, "NumesPH").transform;
				balloon.RopesAttachPoint = Child(go, "RopesAttachPoint");
				balloon.Roppes = new GameObject[3];
				for (int rope = 0; rope < 3; rope++)
				{
					balloon.RopesAttachPoint.AddComponent<HingeJoint2D>().enabled = false;
					balloon.Roppes[rope] = Child(go, "Rope" + (rope + 1));
					balloon.Roppes[rope].AddComponent<HingeJoint2D>();
					balloon.Roppes[rope].AddComponent<MeshRenderer>().enabled = false;
					balloon.Roppes[rope].SetActive(false);
				}
			}
		});
	}

	// The level failed panel: level and score, the heart that breaks and Samantha who cries.
	static void LevelFailedPanel(GameObject panel)
	{
		EndPanel<LevelFailedPanelView>(panel);
		LevelFailedPanelView view = panel.GetComponent<LevelFailedPanelView>();
		view.levelName = Child(panel, "LevelName").AddComponent<UnityEngine.UI.Text>();
		view.levelScore = Child(panel, "LevelScore").AddComponent<UnityEngine.UI.Text>();
		view.heartPH4Vibration = Child(panel, "HeartPH4Vibration").transform;
		view.heartPallino = Child(view.heartPH4Vibration.gameObject, "HeartPallino").transform;
		view.brokenHeartLineImage = Child(view.heartPH4Vibration.gameObject, "BrokenHeartLineImage").transform;
		view.brokenHeartLineImage.gameObject.SetActive(false);
		view.samanthaAnimatorCtrl = Child(panel, "Samantha").AddComponent<Animator>();
	}

	// The level's end: the panels' spawn structure and the place the win word shows.
	static void LevelEnd(GameObject level)
	{
		GameObject spawnStructure = Child(level, "PANELS_SPAWN_STRUCTURE_GP");
		spawnStructure.tag = "PanelSpawnStructure";
		spawnStructure.AddComponent<CommonPanelSpawnerView>();
		GameObject youWin = Child(level, "YouWinWordGO");
		Child(youWin, "YouWinWordAnchorPH");
		youWin.AddComponent<YouWinWordView>();
		Bosses(level);
	}

	// The level's characters: the place the level's character (the boss) comes in, the place the kindly boss stands,
	// the foxy boss's putter that jumps it in to attack, the boss's powers thrown from their start place into their container.
	static void Bosses(GameObject level)
	{
		GameObject characterPutter = Child(level, "CharacterPutterGO");
		characterPutter.AddComponent<CharacterPutterView>();
		Child(characterPutter, "KindlyBossPH").tag = "KindlyBoss";
		GameObject foxyBoss = Child(level, "FoxyBossPutterGO");
		foxyBoss.AddComponent<FoxyBossPutterView>();
		foxyBoss.AddComponent<FoxyBossAttackManagerView>();
		Child(level, "ATTACK_START_PH_NOCU");
		Child(level, "POWERS_CONTAINER_NOCU");
		Child(level, "BossPowersGO").AddComponent<BossPowersView>().powersContainerPrefab = Prefab("PowersContainerGO", go => go.AddComponent<PowersContainerView>()).transform;
	}

	// A panel that ends the level, lost or to go on: its animator and its view.
	static void EndPanel<T>(GameObject panel) where T : Component
	{
		BarePanel(panel);
		panel.AddComponent<T>();
		panel.GetComponent<Animator>().runtimeAnimatorController = AnimatorClips.Panel(typeof(T));
	}

	// The level passed panel: level, score and coins, the numes that cheer, the coin showers, the buttons' places, the stars.
	static void LevelPassedPanel(GameObject panel)
	{
		EndPanel<LevelPassedPanelView>(panel);
		LevelPassedPanelView view = panel.GetComponent<LevelPassedPanelView>();
		view.coinsPH = Child(panel, "CoinsPH");
		view.coinsImage = Child(view.coinsPH, "CoinsImage");
		view.coinsText = Child(view.coinsPH, "CoinsText").AddComponent<UnityEngine.UI.Text>();
		view.levelText = Child(panel, "LevelText").AddComponent<UnityEngine.UI.Text>();
		view.scoreText = Child(panel, "ScoreText").AddComponent<UnityEngine.UI.Text>();
		view.numeLeft = PassedPanelNume(panel, "NumeLeft");
		view.numeRight = PassedPanelNume(panel, "NumeRight");
		view.numeCenter = PassedPanelNume(panel, "NumeCenter");
		view.coinsShowerLittle = Particles(panel, "CoinsShowerLittle");
		view.coinsShowerMedium = Particles(panel, "CoinsShowerMedium");
		view.coinsShowerBig = Particles(panel, "CoinsShowerBig");
		view.OnlyNexButtonPH = Child(panel, "OnlyNextButtonPH").transform;
		view.NexButtonAFiancoDoubleCoinPH = Child(panel, "NextButtonBesideDoubleCoinPH").transform;
		view.DoubleCoinButtonPH = Child(panel, "DoubleCoinButtonPH").transform;
		GameObject stars = Child(panel, "Stars");
		view.starsAnimatorManager = stars.AddComponent<StarsAnimatorManager>();
		view.starsAnimatorManager.stars = new[] { Child(stars, "Star1"), Child(stars, "Star2"), Child(stars, "Star3") };
	}

	static Transform PassedPanelNume(GameObject panel, string name)
	{
		GameObject nume = Child(panel, name);
		nume.AddComponent<Animator>();
		Child(nume, "NumberPH").AddComponent<LevelPassedPanelNumesNumberPutter>();
		return nume.transform;
	}

	// A magic tool's shop controller: the place a shopped tool waits on and the buy button shown at zero.
	static void ShopController(GameObject go, IDMagicTools mt)
	{
		BaseShopMTCTRLView controller = go.AddComponent<BaseShopMTCTRLView>();
		controller.IdMagicTool = mt;
		controller.MT_PH = Child(go, "MT_PH").transform;
		controller.BuyButton = Child(go, "BuyButton").AddComponent<MTButtonInGPView>();
	}

	// The sound managers and the loader of the sounds the game names in SoundIDs, each a GameObject named by its id
	// with a blank clip (missing art); the level's music themes come with their own prefabs.
	static void Sounds(GameObject parent)
	{
		GameObject managers = Child(parent, "SoundsManagerGO");
		managers.AddComponent<BgmManagerView>();
		managers.AddComponent<SoundFxManagerView>();
		managers.AddComponent<SceneSoundBijectorView>();
		GameObject loader = Child(managers, "SoundsLoaderGO");
		SoundIds(loader, typeof(SoundIDs), System.Array.ConvertAll((GPTheme[])System.Enum.GetValues(typeof(GPTheme)), GPThemesBijector.GetSoundID));
		loader.AddComponent<SoundsLoader>();
	}

	static void SoundIds(GameObject loader, System.Type ids, string[] themes)
	{
		foreach (System.Reflection.FieldInfo id in ids.GetFields())
			if (id.IsLiteral && System.Array.IndexOf(themes, id.GetValue(null)) < 0) Sound(loader, (string)id.GetValue(null), ids == typeof(SoundIDs.BGMs));
		foreach (System.Type nested in ids.GetNestedTypes()) SoundIds(loader, nested, themes);
	}

	static void Sound(GameObject loader, string id, bool music)
	{
		GameObject sound = Child(loader, id);
		sound.AddComponent<AudioSource>().clip = new AudioClip { name = id };
		if (music) sound.AddComponent<Bgm>();
		else sound.AddComponent<SoundFx>();
	}

	// The options panel on the map: the gear that opens it, the layer under it, the music and effects buttons with
	// their off bars, the inner gear that closes it and the back button.
	static void OptionsPanel(GameObject parent)
	{
		Child(parent, "UnicoOptionGearOutsideButton").AddComponent<UnicoOptionGearOutsideButtonMView>();
		GameObject layer = Child(parent, "UnicoLayerUnderPanels");
		layer.AddComponent<Animator>();
		layer.AddComponent<UnityEngine.UI.Image>();
		layer.AddComponent<UnityEngine.UI.Button>();
		layer.AddComponent<UnicoLayerUnderPanelsView>().myImage4Button = Child(layer, "Image4Touch").AddComponent<UnityEngine.UI.Image>();
		GameObject panel = Child(parent, "UnicoOptionPanel");
		panel.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.OptionPanel();
		UnicoOptionPanelView view = panel.AddComponent<UnicoOptionPanelView>();
		GameObject bgm = Child(panel, "BGM_ICON_ACTIVE");
		bgm.AddComponent<BgmChangeVolumeActiveStateButtonMView>();
		Child(bgm, "BgmDeactivationBar").AddComponent<BgmDeactivationBarView>();
		view.BGM_ICON_ACTIVE = bgm.AddComponent<UnityEngine.UI.Button>();
		GameObject fx = Child(panel, "FX_ICON_ACTIVE");
		fx.AddComponent<SoundFxChangeVolumeActiveStateButtonMView>();
		Child(fx, "SoundFxDeactivationBar").AddComponent<SoundFxDeactivationBarView>();
		view.FX_ICON_ACTIVE = fx.AddComponent<UnityEngine.UI.Button>();
		GameObject back = Child(panel, "SettingsButton");
		back.AddComponent<UnicoOptionBackButtonMView>();
		view.SettingsButtonGO = back.AddComponent<UnityEngine.UI.Button>();
		Child(panel, "GearInsideButton").AddComponent<UnicoOptionGearInsideButtonMView>();
	}

	// Particles come with their renderer, as the engine adds it.
	static ParticleSystem Particles(GameObject parent, string name)
	{
		GameObject particles = Child(parent, name);
		particles.AddComponent<ParticleSystemRenderer>();
		return particles.AddComponent<ParticleSystem>();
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
