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
		Resources.Register("SceneComplete/MainScreenRootGOv4", MainScreen);
		Resources.Register("LevelBootRootGO", go => { go.AddComponent<LevelBootRoot>(); go.AddComponent<GPStartSignalView>(); go.AddComponent<VisualGameplayStarterView>(); go.AddComponent<TripRunnerView>(); ShopBar(go); Tutorial(go); Spawners(go); BuyPanelsPonds(go); Boosters(go); Child(go, "GPThemeControllerGO").AddComponent<GPThemeControllerView>(); Child(go, "AFKPlayerWarnerGO").AddComponent<AFKPlayerWarner>(); LevelEnd(go); OptionsPanel(go); Control<ShowTargetInfoPanelButtonInGp>(go, "TargetInfoButton"); });
		LevelResources();
		foreach (GPTheme theme in System.Enum.GetValues(typeof(GPTheme)))
			Resources.Register(GPThemesBijector.GetResourcePath(theme), go => { Sound(go, GPThemesBijector.GetSoundID(theme), true); go.AddComponent<SoundsLoader>(); });
		foreach (string mt in new[] { "PAINTBRUSH", "DICE", "BALLOON", "HOT_AIR_BALLOON", "SWAPPER", "CLAW", "BOOMERANG", "SUPER_PAINTBRUSH", "SUPER_DICE" })
			Resources.Register("GP_Resos/UiInfShopBar/" + mt + "_ShopCTRL", go => ShopController(go, (IDMagicTools)System.Enum.Parse(typeof(IDMagicTools), mt)));
		Resources.Register("GP_Resos/UiInfShopBar/LucchettoGO", go => Child(go, "UnlockLevelText").AddComponent<UnityEngine.UI.Text>());
		Resources.Register("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU", FbConnectionPanel);
		Resources.Register("UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL", PurchaseDiamondsPanel);
		Resources.Register("UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU", go => { BarePanel(go); ExitButton(go); });
		Resources.Register("UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU", LiftLivesPanel);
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
		Resources.Register("UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL", TimeRunOutPanel);
		Resources.Register("UnatantumPanels/OnlyGPPanels/START_GAME_INFO_TARGET_PANEL", go => { EndPanel<StartGameInfoPanelView>(go); go.GetComponent<StartGameInfoPanelView>().TargetInPreplayPutter = TargetPutter(go); });
		Resources.Register("UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL", go => { BarePanel(go); ExitButton(go); });
		Resources.Register("GP_Resos/YouWinWord/YOU_WIN_WORD", go => { go.AddComponent<tk2dSprite>(); go.AddComponent<SingleTrippyWordView>(); go.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.TrippyWord(); });
		Resources.Register("GP_Resos/HighlighArrow", go => { Child(go, "Arrow").AddComponent<tk2dSprite>(); go.AddComponent<HighlightArrowManagerView>(); });
		MapPanels();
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
		GameObject internet = Child(crossC, "InternetCheckerGO");
		InternetSites(internet.AddComponent<ObreMex.Utils.Networking.InternetCheckerRawWWW>());
		internet.AddComponent<AppInitsWInternetView>();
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
		Child(ui, "GodPanelsShowerGO").AddComponent<GodPanelsShower>();
		Pond(ui, "CommonPanelsPond", Prefab("PREPLAY_PANEL_NOCU", PrePlayPanel), Prefab("LIVES_PANEL_FB_NOCU", LivesPanel), Prefab("COINS_SHOP_PANEL_NOCU", CoinsShopPanel), Prefab("DIAMOND_SHOP_PANEL_NOCU", DiamondShopPanel), Prefab("TARGET_INFO_PANEL", TargetInfoPanel));
		// The white and blue digits, the plus a booster's count shows at zero and the crosses.
		Pond(ui, "DigitsPond", System.Array.ConvertAll(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(PooledObjects.WhiteDigits, System.Linq.Enumerable.Concat(PooledObjects.BlueDigits, new[] { "Plus", "CROSS_WHITE", "CROSS_BLUE" }))), digit => Prefab(digit, go => { go.AddComponent<MeshRenderer>(); go.AddComponent<tk2dSprite>(); })));
		GameObject numbers = Child(ui, "NumberGOsCreator");
		numbers.AddComponent<SortingLayerChanger>();
		NumberGOsCreator creator = numbers.AddComponent<NumberGOsCreator>();
		// A number's places, a digit's place each; a crossed number's first child holds the cross.
		creator.OneDigitNumberStruct = NumberStruct("OneDigitNumberStruct", 1);
		creator.TwoDigitsWhiteNumberStruct = NumberStruct("TwoDigitsWhiteNumberStruct", 2);
		creator.ThreeDigitsWhiteNumberStruct = NumberStruct("ThreeDigitsWhiteNumberStruct", 3);
		creator.TwoDigitsBlueNumberStruct = NumberStruct("TwoDigitsBlueNumberStruct", 2);
		creator.ThreeDigitsBlueNumberStruct = NumberStruct("ThreeDigitsBlueNumberStruct", 3);
		creator.CrossedOneDigitNumberStruct = NumberStruct("CrossedOneDigitNumberStruct", 1);
		creator.CrossedTwoDigitNumberStruct = NumberStruct("CrossedTwoDigitNumberStruct", 1);
		Pond(ui, "OnlySerpePanelsPond", Prefab("MESSAGES_PANEL", MessagesPanel), Prefab("TRIPPY_WHEEL_PANEL_NOCU", WheelPanel), Prefab("BRARETRA_COLLECTION_PANEL", SelfieCollectionPanel));
		FacebookPonds(ui);
		LevelsSettings();
	}

	static Transform NumberStruct(string name, int places)
	{
		return Prefab(name, go => { for (int place = 1; place <= places; place++) Child(go, "DigitPH" + place); }).transform;
	}

	// The web checker's two addresses: the code's own, unless the setting INTERNET_CHECK_SITES names others ("site1,site2").
	static void InternetSites(ObreMex.Utils.Networking.InternetCheckerRawWWW checker)
	{
		string sites = System.Environment.GetEnvironmentVariable("INTERNET_CHECK_SITES");
		if (string.IsNullOrEmpty(sites)) return;
		string[] site = sites.Split(',');
		checker.TEST_ADDRESS_SITE1 = site[0];
		checker.TEST_ADDRESS_SITE2 = site[site.Length - 1];
	}

	// The data of the map's levels, on the objects the settings parser looks up by name: each a moves level with a plain
	// number of moves and ascending star scores, the nine magic tools its setter names as the default set; generator,
	// numbers and goal (the score) are the parser's defaults. A selfie's boss is the character and the target of its
	// level, with a power the game has rules for (the parser's default powers have none) and a first star its first trips
	// reach, so that his death ends the level (every level's goal holds its first star's score too); the levels of the tutorials the code names (16, 26) are tutorial levels,
	// of the bin and of the glove, which the levels have from theirs on. The levels of one kind each (LevelKinds):
	//  6 time, 30 s, 500 a star  |  7 five moves, 200 a star (a trip: numbers 1, 1, 2; a tool every sixth element, none)
	//  8 use all moves (10, a tool every eleventh element: none), 100 a star
	//  9 collect 3 red, 2 blue, board state: up ×2 red; colours red, blue, yellow | 11 the boss song
	// 12 show a 14 (the level deals 11–13; a number trip raises the top one) | 13 time, 30 s, use all time
	// 15 trip exactly a 12; trip at least a 13 (any colour: a number trip has none of its own)
	// 18 clear the board once, the board starting with two 11s on a side (the first number dealt, an 11, trips them)
	// 19 multipliers: left ×2 (any colour), starting with up ×2 yellow
	// 21–23 shop bar: paintbrush, dice, balloon / super paintbrush, super dice, hot air balloon / boomerang, claw, swapper
	// 24 gate: freeze one number (its tool every second element, as 28, 29), bar: paintbrush, 500 a star | 28 gate: swapper, bar: balloon, 500 a star
	// 29 gate: freeze side, bar: paintbrush, dice | 30 save the green number from its cage | 31 Mr Been in armour (1s, yellow), numbers 1–2
	// 32 foxy Mr Been, 100 a star | 33 colour and number bars | 34 numbers 1–3, two colours of the four chosen at random
	// 35 elements by rate (a tool half the time)
	static readonly (int level, System.Action<LevelSettingsMandatoryEditorSetter, LevelSettingsFacultativeEditorSetter, LevelSettingsGPGoalEditorSetter> set)[] LevelKinds =
	{
		(6, (m, f, g) => { m.GPMode = GameplayMode.TIME; m.MovesOrSeconds = 30; m.ScoreStar1 = 500; }),
		(7, (m, f, g) => { m.MovesOrSeconds = 5; m.ScoreStar1 = 200; f.OVR_DefaultNumbers = true; f.NumberSequence = new[] { 1, 1, 2 }; ToolEvery(m, 6); }),
		(8, (m, f, g) => { m.MovesOrSeconds = 10; m.ScoreStar1 = 100; g.GOAL_UseAllMoves = true; ToolEvery(m, 11); }),
		(9, (m, f, g) => { f.OVR_DefaultGameColors = true; f.initialColors = new[] { GameColors.RED, GameColors.BLUE, GameColors.YELLOW }; g.GOAL_CollectNumes = true;
			g.ColorsToCollect = new[] { GameColors.RED, GameColors.BLUE }; g.QuanityToCollect = new[] { 3, 2 }; g.GOAL_MatchThisBoardState = true;
			g.BoardState_Side = new[] { IDSides.UP }; g.BoardState_Color = new[] { GameColors.RED }; g.BoardState_Factor = new[] { 2 }; }),
		(11, (m, f, g) => m.GpMusicTheme = GPTheme.BossSong),
		(12, (m, f, g) => { g.GOAL_ShowAtLeastThisNumber = true; g.NumeNumberToShow = 14; }),
		(13, (m, f, g) => { m.GPMode = GameplayMode.TIME; m.MovesOrSeconds = 30; m.ScoreStar1 = 100; g.GOAL_UseAllTime = true; }),
		(15, (m, f, g) => { g.GOAL_TripExactlyTheseNumbers = true; g.numeNumbersExactlyToTrip = new[] { 12 }; g.numeColorsExactlyToTrip = new[] { GameColors.NO_COLOR };
			g.GOAL_TripAtLeastThisNumber = true; g.numeNumberAtLeastToTrip = 13; }),
		(18, (m, f, g) => { g.GOAL_ClearBoard = true; g.NeededClearBoard = 1; f.SET_InitialBoardState = true; f.IdBoxes = new[] { IDBoxes.BOX7, IDBoxes.BOX8 };
			f.NumeColor = new[] { GameColors.RED, GameColors.VIOLET }; f.NumeNumber = new[] { 11, 11 }; }),
		(19, (m, f, g) => { f.SET_InitialMultiplierState = true; f.MultiplierSides = new[] { IDSides.UP }; f.MultiplierColors = new[] { GameColors.YELLOW }; f.MultiplierFactors = new[] { 2 };
			g.GOAL_MatchMultipliers = true; g.MultState_Side = new[] { IDSides.LEFT }; g.MultState_Color = new[] { GameColors.NO_COLOR }; g.MultState_Factor = new[] { 2 }; }),
		(21, (m, f, g) => ShopBarTools(f, IDMagicTools.PAINTBRUSH, IDMagicTools.DICE, IDMagicTools.BALLOON)),
		(22, (m, f, g) => ShopBarTools(f, IDMagicTools.SUPER_PAINTBRUSH, IDMagicTools.SUPER_DICE, IDMagicTools.HOT_AIR_BALLOON)),
		(23, (m, f, g) => ShopBarTools(f, IDMagicTools.BOOMERANG, IDMagicTools.CLAW, IDMagicTools.SWAPPER)),
		(24, (m, f, g) => { GateTools(m, IDMagicTools.FREEZE_ONE_NUME); ShopBarTools(f, IDMagicTools.PAINTBRUSH); m.ScoreStar1 = 500; }),
		(28, (m, f, g) => { GateTools(m, IDMagicTools.SWAPPER); ShopBarTools(f, IDMagicTools.BALLOON); m.ScoreStar1 = 500; }),
		(29, (m, f, g) => { GateTools(m, IDMagicTools.FREEZE_SIDE); ShopBarTools(f, IDMagicTools.PAINTBRUSH, IDMagicTools.DICE); }),
		(30, (m, f, g) => { f.CharacterInScene = IDCharacters.CAGE; g.GOAL_SaveElement = true; g.ElementToSave = CageElement.GREEN_NUME; g.CageEnergy = 1000; m.ScoreStar1 = 100; }),
		(31, (m, f, g) => { f.CharacterInScene = IDCharacters.MR_BEEN_EVIL; f.OVR_DefaultNumbers = true; f.NumberSequence = new[] { 1, 2 }; g.GOAL_DefeatBoss = true; g.BossEnergy = 1000; g.BossNumberArmor = 1;
			g.BossColorsArmor = new[] { GameColors.YELLOW }; g.OVR_BossPowers = true; g.BossPowers = new[] { IDMagicTools.FREEZE_ONE_NUME }; m.ScoreStar1 = 100; }),
		(32, (m, f, g) => { f.ACTIVATE_FoxyBoss = true; f.FoxyBossId = IDCharacters.MR_BEEN_EVIL; f.OVR_BossPowers = true; f.BossPowers = new[] { IDMagicTools.FREEZE_ONE_NUME }; m.ScoreStar1 = 100; }),
		(33, (m, f, g) => { f.ACTIVE_ColorBar = true; f.ColorBarGoodMovesToFill = 3; f.ColorBarBadMovesToUnFill = 3; f.ACTIVE_NumberBar = true; f.NumberBarGoodMovesToFill = 3; f.NumberBarBadMovesToUnFill = 3; }),
		(34, (m, f, g) => { f.OVR_DefaultNumbers = true; f.NumberSequence = new[] { 1, 2, 3 }; f.OVR_DefaultGameColors = true; f.ChooseRandomColors = true;
			f.QuantityToChooseFrom4RandomColors = 2; f.initialColors = new[] { GameColors.RED, GameColors.BLUE, GameColors.YELLOW, GameColors.GREEN }; }),
		(35, (m, f, g) => { m.OverrideElementGeneratorType = true; m.generatorType = GeneratorType.BY_RATE; m.OverrideGlobalMtDefaultRate = true; m.mtGlobalSpawnRate = 0.5f; }),
	};

	// The shop bar's tools a level sets; the tools its gate gives, one every second element.
	static void ShopBarTools(LevelSettingsFacultativeEditorSetter facultative, params IDMagicTools[] tools) { facultative.OVR_UiInfBooster = true; facultative.Boosters = tools; }
	static void GateTools(LevelSettingsMandatoryEditorSetter mandatory, IDMagicTools tool)
	{
		mandatory.magicToolsInGP = new[] { tool };
		ToolEvery(mandatory, 2);
	}

	// A magic tool in the gate every so many elements.
	static void ToolEvery(LevelSettingsMandatoryEditorSetter mandatory, int elements)
	{
		mandatory.OverrideByMovesPars = true;
		mandatory.metaInf_min = mandatory.metaInf_max = mandatory.metaSup_min = mandatory.metaSup_max = elements;
	}

	static void LevelsSettings()
	{
		GameObject levels = new GameObject("LevelsSettingsGO");
		for (int level = 1; level <= GameConstants.NUMBER_OF_LEVELS; level++)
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
			LevelSettingsFacultativeEditorSetter facultative = settings.AddComponent<LevelSettingsFacultativeEditorSetter>();
			facultative.IsTutorialLevel = level == 16 || level == 26;
			facultative.ACTIVATE_Cestino = level >= 16;
			facultative.ACTIVATE_Guanto = level >= 26;
			LevelSettingsGPGoalEditorSetter goal = settings.AddComponent<LevelSettingsGPGoalEditorSetter>();
			foreach (IDCharacters boss in new[] { IDCharacters.MR_BEEN_EVIL, IDCharacters.MOONIEMAN_EVIL, IDCharacters.VAMPY_MAN_EVIL, IDCharacters.JOHN_ONE_EYE_EVIL, IDCharacters.JUSTY_MAN_EVIL })
				if (BraretraBijector.GetLevelNumberByBossID(boss) == level)
				{
					facultative.CharacterInScene = boss;
					goal.GOAL_DefeatBoss = true;
					goal.BossEnergy = 1000;
					goal.OVR_BossPowers = true;
					goal.BossPowers = new[] { IDMagicTools.FREEZE_ONE_NUME };
					mandatory.ScoreStar1 = 100;
				}
			foreach ((int kind, var set) in LevelKinds)
				if (kind == level) set(mandatory, facultative, goal);
		}
	}

	// The map: a pin for each level on the long screen (its place above the last one's, stars hidden), the level pin,
	// the panels' spawn structure, the friends' footer. The long screen is the map's world, beside its UI (ALL_SERPE_STUFF,
	// switched off while the main screen shows), so the pins' places are found whenever cloud data moves the pin.
	static void Serpe(GameObject root)
	{
		root.AddComponent<SerpeScreenBootRoot>();
		GameObject stuff = Child(root, "ALL_SERPE_STUFF");
		stuff.AddComponent<AllSerpeStuffView>();
		GameObject longScreen = Child(root, "LONG_SCREEN_PANEL");
		longScreen.AddComponent<LerpMover>();
		for (int level = 1; level <= GameConstants.NUMBER_OF_LEVELS; level++)
		{
			Child(longScreen, PinLevelPH_NameBijector.GetPinLevelPHNameFromNumber(level)).transform.localPosition = new Vector3(0, 100 * level, 0);
			GameObject pallino = Child(longScreen, "Pallino" + level);
			pallino.transform.localPosition = new Vector3(0, 100 * level, 0);
			GameObject states = Child(pallino, "VisualStates");
			Child(states, "Contorno").AddComponent<tk2dSprite>();
			Child(states, "Sfondo").AddComponent<tk2dSprite>();
			GameObject stars = Child(states, "Stelline");
			for (int star = 1; star <= 3; star++) Child(stars, "Stellina" + star).SetActive(false);
			Child(pallino, "LevelNumber").AddComponent<UnityEngine.UI.Text>().text = level.ToString();
			pallino.AddComponent<PallinoButtonView>();
		}
		Child(longScreen, "PinLevel").AddComponent<PinLevelView>();
		GameObject spawnStructure = Child(stuff, "PANELS_SPAWN_STRUCTURE_SERPE");
		spawnStructure.tag = "PanelSpawnStructure";
		spawnStructure.AddComponent<CommonPanelSpawnerView>();
		GameObject livesHeart = Control<LivesButtonView>(stuff, "LIVES_HEART_NOCU").gameObject;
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
		MapMessagesAndFacebook(stuff);
		MapButtons(stuff);
	}

	// The selfie scene: the shooter with its buttons, the shutter flash and the place the boss's selfie goes.
	static void Dalravo(GameObject root)
	{
		root.AddComponent<DalravoBootRoot>();
		GameObject shooter = Child(root, "BraretraSelfieManagerGO");
		BraretraSelfieManagerView view = shooter.AddComponent<BraretraSelfieManagerView>();
		view.switchCameraButton = Child(shooter, "SwitchCameraButton");
		view.switchCameraButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.SwitchCamera);
		view.preShootButtons = new[] { SelfieButton(shooter, "ShootButton", view.TakeShot) };
		view.afterShootButtons = new[] { SelfieButton(shooter, "ShareButton", view.ShareSelfie), SelfieButton(shooter, "RetakeButton", view.RejectScreenshot) };
		view.exitFromBraretraButton = SelfieButton(shooter, "ExitButton", view.GoBack);
		view.swipeArea = Child(shooter, "SwipeArea");
		view.swipeArea.AddComponent<HedgehogTeam.EasyTouch.QuickSwipe>().onSwipeAction.AddListener(view.OnTappoSwipe);
		view.loadingBG = Child(shooter, "LoadingBG").AddComponent<SpriteRenderer>();
		view.loadingIcon = Child(shooter, "LoadingIcon").AddComponent<tk2dSprite>();
		view.dummyImageGO = Child(shooter, "DummyImage");
		GameObject shutter = Child(shooter, "PhotoShutterEffect");
		view.photoShutterEffect = shutter.AddComponent<PhotoShutterEffect>();
		view.photoShutterEffect.fadeImage = Child(shutter, "FadeImage").AddComponent<UnityEngine.UI.Image>();
		view.baseSelfiePH = Child(shooter, "BaseSelfiePH").transform;
	}

	static Animator SelfieButton(GameObject parent, string name, UnityEngine.Events.UnityAction tap = null)
	{
		GameObject button = Child(parent, name);
		if (tap != null) button.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(tap);
		else button.AddComponent<UnityEngine.UI.Button>();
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
		exit.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(exit.gameObject.AddComponent<BraretraViewerExitButtonView>().onTap);
		BraretraViewer viewerView = viewer.AddComponent<BraretraViewer>();
		viewerView.uiButtons = new[] { SelfieButton(viewer, "RetakeButton", viewerView.RetakeSelfie), SelfieButton(viewer, "ShareButton", viewerView.ShareSelfie), exit };
		BraretraViewerSwitcherView view = switcher.AddComponent<BraretraViewerSwitcherView>();
		view.transitionImage = Child(switcher, "TransitionImage").AddComponent<UnityEngine.UI.RawImage>();
		view.braretraViewerGo = viewer;
		canvas.AddComponent<BraretraCanvasView>().braretraViewerSwitcherView = view;
	}

	// The lives panel: hearts, particles, texts, the lives number, the refill and watch-video buttons and the lift-lives heart.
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
		GameObject video = Child(setter.watchVideoButtonPH.gameObject, IDStit.STIT_LIFE_REFILL_VIDEO + "_BuyButtonWithVideoGO");
		video.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(video.AddComponent<STITBuyButtonWithVideoView>().onTap);
		RefillLivesButtonView refill = Control<RefillLivesButtonView>(panel, "RefillLivesButton");
		refill.animatorController = animatorController;
		setter.refillLivesButtonGO = refill.gameObject;
		GameObject liftLivesButton = Control<LiftLivesShowPanelButton>(panel, "LiftLivesButton").gameObject;
		setter.livesLifterHeartRigidbody2D = liftLivesButton.AddComponent<Rigidbody2D>();
		panel.AddComponent<LiftLivesButtonShowerLogicView>().liftLivesButtonGO = liftLivesButton;
		panel.AddComponent<LivesPanel_FB_View>();
		LivesPanelAskAndCloseButtons(panel);
	}

	// The lives panel's ask-friends-for-lives button and its close button (a panel's exit, or the level's on a level).
	static void LivesPanelAskAndCloseButtons(GameObject panel)
	{
		Control<FbAskLivesButtonView>(panel, "AskLivesButton");
		GameObject exit = Child(panel, "ExitButton");
		UnityEngine.UI.Button button = exit.AddComponent<UnityEngine.UI.Button>();
		button.onClick.AddListener(exit.AddComponent<ExitButtonCommonView>().onTap);
		button.onClick.AddListener(exit.AddComponent<LivesPanelExitButtonView>().onTap);
	}

	// The main screen's Facebook buttons: login (with and without the first-login gift) when logged out, logout when logged in.
	static void MainScreenFacebook(GameObject root)
	{
		GameObject shower = Child(root, "FbButtonShowerGO");
		FbButtonShowerMainScreenView view = shower.AddComponent<FbButtonShowerMainScreenView>();
		view.NotLoggedState = Child(shower, "NotLoggedState");
		FbLoginButton(view.NotLoggedState);
		view.LoggedState = Child(shower, "LoggedState");
		Control<FbLogoutButtonView>(view.LoggedState, "FbLogoutButton");
	}

	static void FbLoginButton(GameObject parent)
	{
		GameObject login = Child(parent, "FbLoginButton");
		Child(login, "WithGiftState");
		Child(login, "NoGiftState");
		login.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(login.AddComponent<FbLoginButtonView>().onTap);
	}

	// The map's message centre button with its badge (the number of messages), and the login button in the friends'
	// footer's not-logged state.
	static void MapMessagesAndFacebook(GameObject stuff)
	{
		GameObject button = Control<MessageCenterButtonView>(stuff, "MessageCenterButton").gameObject;
		GameObject badge = Child(button, "MessagesNotificationGO");
		MessagesNotificationPutterView putter = badge.AddComponent<MessagesNotificationPutterView>();
		putter.notificationGO = Child(badge, "Notification");
		putter.notificationText = Child(putter.notificationGO, "NotificationText").AddComponent<UnityEngine.UI.Text>();
		FbLoginButton(stuff.transform.Find("FRIENDS_SCORE_FOOTER_NOCU/NotLoggedState").gameObject);
	}

	// The ask-lives panel on the map, and the pool of the friends' rows: a friend's score on the footer, the footer's
	// invite button, a friend to tick on the ask-lives panel.
	static void FacebookPonds(GameObject ui)
	{
		ui.transform.Find("OnlySerpePanelsPond").GetComponent<PathologicalGames.SpawnPool>().CreatePrefabPool(new PathologicalGames.PrefabPool(Prefab("ASK_LIVES_PANEL", AskLivesPanel).transform) { preloadAmount = 0 });
		Pond(ui, "FriendsScoreElementPond", Prefab("FriendScoreElement_NOCU", go =>
		{
			FriendScoreElement element = go.AddComponent<FriendScoreElement>();
			element.nameText = Child(go, "NameText").AddComponent<UnityEngine.UI.Text>();
			element.scoreText = Child(go, "ScoreText").AddComponent<UnityEngine.UI.Text>();
			element.pictureImage = Child(go, "Picture").AddComponent<UnityEngine.UI.RawImage>();
		}), Prefab("InviteFriendElement_NOCU", go => go.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(go.AddComponent<FbInviteFriendsButtonView>().OnTap)), Prefab("FriendGridElement_NOCU", go =>
		{
			FriendElementView element = go.AddComponent<FriendElementView>();
			go.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(element.ToggleTick);
			element.Picture = Child(go, "Picture").AddComponent<UnityEngine.UI.RawImage>();
			element.TickImage = Child(go, "TickImage");
			element.Name = Child(go, "Name").AddComponent<UnityEngine.UI.Text>();
		}));
	}

	// The ask-lives panel: the friends' grid, the select-all toggle with its tick, the confirm and exit buttons.
	static void AskLivesPanel(GameObject panel)
	{
		BarePanel(panel);
		AskLivesPanelView view = panel.AddComponent<AskLivesPanelView>();
		view.FriendsContainer = Child(panel, "FriendsContainer").transform;
		GameObject selectAll = Child(panel, "SelectAllToggle");
		selectAll.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.OnSelectAllToggleTap);
		view.SelectAllTickGo = Child(selectAll, "Tick");
		Child(panel, "ConfirmButton").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.OnConfirmButtonTap);
		ExitButton(panel);
	}

	// The pre-play panel: level title, stars, score target, play and target-info buttons, exit button.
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
		view.prePlayePanelPlayLevelButtonView.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.prePlayePanelPlayLevelButtonView.onTap);
		view.prePlayePanelPlayLevelButtonView.generalPanelAnimatorController = animatorController;
		view.targetInPreplayPutter = TargetPutter(panel);
		view.showTargetInfoPanelButtonInPreplay = Control<ShowTargetInfoPanelButtonInPreplay>(panel, "TargetInfoButton");
		ExitButton(panel);
	}

	// The place a panel shows the level's target: the score target, the boss to defeat (its face, one blank for all, and its name),
	// the other targets, the element to save (its cage's content, one blank for all, and its name).
	static TargetInPreplayPutter TargetPutter(GameObject panel)
	{
		TargetInPreplayPutter putter = Child(panel, "TargetPH").AddComponent<TargetInPreplayPutter>();
		putter.ScoreTargetInPreplay = Prefab("ScoreTargetInPreplay", go =>
		{
			go.AddComponent<ScoreTargetInPreplaySetter>();
			Child(go, "ScoreIcon");
			Child(go, "ScoreText").AddComponent<UnityEngine.UI.Text>();
		});
		putter.BossTargetInPreplay = Prefab("BossTargetInPreplay", BossTarget);
		putter.ThirdTargetTypeInPreplay = Prefab("ThirdTargetTypeInPreplay", ThirdTargets<ThirdTargetTypeInPreplay>);
		putter.SaveElementTargetInPreplay = Prefab("SaveElementTargetInPreplay", SaveElementTarget<SaveElementTargetInPreplaySetter>);
		return putter;
	}

	static void BossTarget(GameObject go)
	{
		BossTargetDescriptionSetter boss = go.AddComponent<BossTargetDescriptionSetter>();
		boss.Face_Ph = Child(go, "Face_PH").transform;
		boss.MrBeenFace = boss.MoonieManFace = boss.VampyManFace = boss.JohnOneEyeFace = boss.JustyManFace = Prefab("BossFace", face => { });
		boss.DescriptionText = Child(go, "DescriptionText").AddComponent<UnityEngine.UI.Text>();
	}

	static void SaveElementTarget<T>(GameObject go) where T : SaveElementTargetDescription
	{
		T save = go.AddComponent<T>();
		save.ElementInside_PH = Child(go, "ElementInside_PH").transform;
		Child(go, "ElementNameText").AddComponent<UnityEngine.UI.Text>();
		save.Arancio = save.Blue = save.Verde = save.Cestino = Prefab("CagedElement", element => { });
	}

	// The goal info panel: a description of each goal kind as its setter reads it (its image or face first, then its
	// texts), the layouts of slots for one to four descriptions, the large description and the exit button.
	static void TargetInfoPanel(GameObject panel)
	{
		BarePanel(panel);
		TargetDescriptionPutterInInfoPanel putter = panel.AddComponent<TargetDescriptionPutterInInfoPanel>();
		putter.ScoreTargetDescriptionGO = Prefab("ScoreTargetDescription", go => { });
		putter.BossTargetDescriptionGO = Prefab("BossTargetDescription", BossTarget);
		putter.SaveElementTargetDescriptionGO = Prefab("SaveElementTargetDescription", SaveElementTarget<SaveElementTargetDescription>);
		putter.ClearBoardTargetDescriptionGO = Prefab("ClearBoardTargetDescription", go => Description<ClearBoardTargetDescriptionSetter>(go, "ImagePH"));
		putter.CollectTargetDescriptionGO = Prefab("CollectTargetDescription", go => Description<CollectTargetDescriptionSetter>(go, "Face").AddComponent<tk2dSprite>());
		putter.ReachThisNumberTargetDescriptionGO = Prefab("ReachThisNumberTargetDescription", go =>
		{
			// Its small text is shown only beside other goals.
			Child(go, "SmallText").AddComponent<UnityEngine.UI.Text>().gameObject.SetActive(false);
			go.AddComponent<ReachThisNumberTargetDescriptionSetter>().Number_PH = Child(Child(go, "ImagePH"), "Number_PH").transform;
			Arrows(go);
		});
		putter.BoardStateTargetDescriptionGO = Prefab("BoardStateTargetDescription", go => BoardState<BoardStateTargetDescriptionSetter>(go, "DescriptionText"));
		putter.targets_PH = Layouts(panel);
		putter.LargeDescriptionText = Child(panel, "LargeDescriptionText").AddComponent<UnityEngine.UI.Text>();
		ExitButton(panel);
	}

	// A description whose setter reads its image first, then its text and its quantity; the image's place is returned.
	static GameObject Description<T>(GameObject go, string image) where T : Component
	{
		go.AddComponent<T>();
		GameObject first = Child(go, image);
		Child(go, "DescriptionText").AddComponent<UnityEngine.UI.Text>();
		Child(go, "QuantityText").AddComponent<UnityEngine.UI.Text>();
		return first;
	}

	// The layouts of slots for one to four targets.
	static GameObject[] Layouts(GameObject go)
	{
		GameObject[] layouts = new GameObject[4];
		for (int count = 1; count <= 4; count++)
		{
			layouts[count - 1] = Child(go, "Targets" + count + "PH");
			for (int slot = 1; slot <= count; slot++) Child(layouts[count - 1], "Slot" + slot);
		}
		return layouts;
	}

	// The other targets of a level (trips, board and multiplier states, clear boards, numbers to reach, numes to collect):
	// the one-target description, a layout of slots for one to four targets, each target's prefab as its view reads it
	// (its text or number place first, the tick "SpuntaGO").
	static void ThirdTargets<T>(GameObject go) where T : ThirdTargetTypeInGpView
	{
		T view = go.AddComponent<T>();
		if (view is ThirdTargetTypeInPreplay preplay) preplay.SingleTargetDescription = Child(go, "SingleTargetDescription").AddComponent<UnityEngine.UI.Text>();
		view.CollectEffectManagerGO = Prefab("CollectEffectManagerGO", manager => manager.AddComponent<CollectAnimationManagerView>());
		view.targets_PH = Layouts(go);
		view.tripAtLeastThisNumberTargetGO = Prefab("TripAtLeastThisNumberTarget", TextTarget<TripAtLeastThisNumberView>);
		view.MultiplierStateTargetGO = Prefab("MultiplierStateTarget", TextTarget<MultiplierStateTargetView>);
		view.ClearBoardTargetGO = Prefab("ClearBoardTarget", target =>
		{
			target.AddComponent<ClearBoardTargetView>();
			Child(target, "QuantityText").AddComponent<UnityEngine.UI.Text>();
			Child(target, "Image");
			Child(target, "SpuntaGO");
		});
		view.SingleColorCollectTargetGO = Prefab("SingleColorCollectTarget", target =>
		{
			Child(target, "NumeFace").AddComponent<tk2dSprite>();
			TextTarget<SingleColorCollectTargetView>(target);
		});
		view.ReachAtLeastThisNumberTargetGO = Prefab("ReachAtLeastThisNumberTarget", target =>
		{
			target.AddComponent<ReachAtLeastThisNumberView>().Number_PH = Child(target, "Number_PH").transform;
			Child(target, "SpuntaGO");
			Arrows(target);
		});
		view.tripExactlyThisNumberTargetGO = Prefab("TripExactlyThisNumberTarget", target =>
		{
			TripExactlyThisNumberView trip = target.AddComponent<TripExactlyThisNumberView>();
			trip.numesSprites = new tk2dSprite[3];
			for (int nume = 0; nume < 3; nume++)
			{
				trip.numesSprites[nume] = Child(target, "Nume" + (nume + 1)).AddComponent<tk2dSprite>();
				Child(trip.numesSprites[nume].gameObject, "NumberPH");
			}
			Child(target, "SpuntaGO");
		});
		view.boardStateTargetGO = Prefab("BoardStateTarget", target => BoardState<BoardStateTargetView>(target, "SpuntaGO"));
	}

	// The arrows of a number to reach.
	static void Arrows(GameObject target)
	{
		ReachThisNumberTargetAnimationManager arrows = target.AddComponent<ReachThisNumberTargetAnimationManager>();
		arrows.FrecciaSx = Child(target, "FrecciaSx").transform;
		arrows.FrecciaDx = Child(target, "FrecciaDx").transform;
	}

	// A board state: the sides with their multipliers (the number's place, the two halves), then the tick or the text.
	static void BoardState<T>(GameObject target, string second) where T : BoardStateTargetView
	{
		T board = target.AddComponent<T>();
		GameObject sides = Child(target, "Sides");
		Child(target, second);
		for (int side = 0; side < 3; side++)
		{
			board.MultiplierGo[side] = Child(sides, "Multiplier" + (side + 1));
			Child(board.MultiplierGo[side], "Number_PH");
			Child(board.MultiplierGo[side], "HalfSx").AddComponent<tk2dSprite>();
			Child(board.MultiplierGo[side], "HalfDx").AddComponent<tk2dSprite>();
		}
	}

	static void TextTarget<T>(GameObject target) where T : Component
	{
		target.AddComponent<T>();
		Child(target, "Text").AddComponent<UnityEngine.UI.Text>();
		Child(target, "SpuntaGO");
	}

	// The panel of a store purchase: waiting, failed (hidden at first) and succeeded headers and contents, and the exit button.
	static void PurchaseDiamondsPanel(GameObject panel)
	{
		BarePanel(panel);
		IAPPPurchasePanelView view = panel.AddComponent<IAPPPurchasePanelView>();
		view.exitButton = ExitButton(panel);
		view.waitingPurhcaseHeader = Child(panel, "WaitingHeader");
		view.failedPurhcaseHeader = Child(panel, "FailedHeader");
		view.succeededPurhcaseHeader = Child(panel, "SucceededHeader");
		view.waitingPurhcaseContent = Child(panel, "WaitingContent");
		view.failedPurhcaseContent = Child(panel, "FailedContent");
		view.failedPurhcaseMaybenoInternetContent = Child(panel, "FailedMaybeNoInternetContent");
		view.succeededPurhcaseContet = Child(panel, "SucceededContent");
		foreach (GameObject failure in new[] { view.failedPurhcaseHeader, view.failedPurhcaseContent, view.failedPurhcaseMaybenoInternetContent }) failure.transform.localScale = Vector3.zero;
	}

	// A panel as the panel spawner and stack handle it, with nothing inside: its animator's enter and exit clips call it in and out.
	static void BarePanel(GameObject panel)
	{
		panel.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.Panel();
		panel.AddComponent<GeneralPanelAnimatorController>();
	}

	// The Facebook connection panel: loading, success (with its button that closes it) and failed states and the exit button.
	static void FbConnectionPanel(GameObject panel)
	{
		BarePanel(panel);
		FbConnectionPanelView view = panel.AddComponent<FbConnectionPanelView>();
		view.loadingState = Child(panel, "LoadingState");
		view.successState = Child(panel, "SuccessState");
		ExitButton(view.successState);
		view.failedState = Child(panel, "FailedState");
		view.exitButton = ExitButton(panel);
	}

	// The messages panel: the container of the message rows, the no-messages placeholder and the exit button.
	static void MessagesPanel(GameObject panel)
	{
		BarePanel(panel);
		MessagesPanelView view = panel.AddComponent<MessagesPanelView>();
		view.messagesContainer = Child(panel, "MessagesContainer").transform;
		view.noMessagesPh = Child(panel, "NoMessagesPH");
		ExitButton(panel);
	}

	// A friend's message row: its text and the friend's picture.
	static T FbMessageRow<T>(GameObject row) where T : FbMessageView
	{
		row.AddComponent<UnityEngine.UI.LayoutElement>().preferredHeight = 100;
		T view = row.AddComponent<T>();
		row.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.onTap);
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

	// The level's boosters: the board's placeholder that its animator moves, the clear-board power with its explosion, the extra-moves power,
	// the places the bin and the glove come in.
	static void Boosters(GameObject level)
	{
		GameObject boardPH = Child(level, "BOARD_PH");
		boardPH.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.Board();
		boardPH.AddComponent<BoardAnimatorView>();
		GameObject clearBoard = Child(level, "ClearBoardPowerGO");
		clearBoard.AddComponent<ClearBoardPowerView>().boardExplosionParticle = Child(clearBoard, "BoardExplosionParticle").AddComponent<ParticleSystem>();
		Child(level, "ExtraMovesPowerGO").AddComponent<ExtraMovesPowerMView>();
		// The bin comes in from the left and the glove from the right, each beside the gate once in (their usable x, 34 and -34).
		Child(level, "CESTINO_CONTAINER_PH").transform.localPosition = new Vector3(-2f * BOX_SPACING - 34f, -2f * BOX_SPACING, 0f);
		Child(level, "GUANTO_CONTAINER_PH").transform.localPosition = new Vector3(2f * BOX_SPACING + 34f, -2f * BOX_SPACING, 0f);
	}

	// The level's shop bar below the gate: one placeholder per shop place, side by side, the manager of the video offers on its tools.
	static void ShopBar(GameObject level)
	{
		GameObject bar = Child(level, "UiInfShopBarGO");
		MTShopCTRLPutterView putter = bar.AddComponent<MTShopCTRLPutterView>();
		putter.booster_PH = new Transform[3];
		for (int place = 0; place < 3; place++)
		{
			putter.booster_PH[place] = Child(bar, "Booster_PH_" + (place + 1)).transform;
			putter.booster_PH[place].localPosition = new Vector3((place - 1) * BOX_SPACING, 0f, 0f);
		}
		bar.transform.localPosition = new Vector3(0f, -3.5f * BOX_SPACING, 0f);
		Child(bar, "VideoNotificationManagerGO").AddComponent<VideoNotificationManagerView>();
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
		NumberPlaces(nume);
		nume.AddComponent<FullNumeView>();
	}

	// A nume's number: the places of its one, two or three digits.
	static void NumberPlaces(GameObject nume)
	{
		GameObject number = Child(nume, "NumberPH");
		NumeNumberPlacer digits = number.AddComponent<NumeNumberPlacer>();
		digits.cifra_1_1_PH = Child(number, "Cifra_1_1_PH").transform;
		digits.cifra_2_1_PH = Child(number, "Cifra_2_1_PH").transform;
		digits.cifra_2_2_PH = Child(number, "Cifra_2_2_PH").transform;
		digits.cifra_3_1_PH = Child(number, "Cifra_3_1_PH").transform;
		digits.cifra_3_2_PH = Child(number, "Cifra_3_2_PH").transform;
		digits.cifra_3_3_PH = Child(number, "Cifra_3_3_PH").transform;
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

	// The level failed panel: level and score, the heart that breaks, Samantha who cries, the retry and exit buttons.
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
		// Retry sends the panel up, exit sends it down, each besides its view's tap.
		UnityEngine.UI.Button retry = Child(panel, "RetryButton").AddComponent<UnityEngine.UI.Button>();
		retry.onClick.AddListener(retry.gameObject.AddComponent<LevelFailedPanelRetryButtonView>().onTap);
		retry.onClick.AddListener(view.exitGoingUp);
		UnityEngine.UI.Button exit = Child(panel, "ExitButton").AddComponent<UnityEngine.UI.Button>();
		exit.onClick.AddListener(exit.gameObject.AddComponent<LevelFailedPanelExitButtonView>().onTap);
		exit.onClick.AddListener(view.exitGoingDown);
	}

	// The level's end: the panels' spawn structure, the end panels' pool (it lives and dies with the level, so each level's
	// context injects its own panels) and the place the win word shows.
	static void LevelEnd(GameObject level)
	{
		GameObject spawnStructure = Child(level, "PANELS_SPAWN_STRUCTURE_GP");
		spawnStructure.tag = "PanelSpawnStructure";
		spawnStructure.AddComponent<CommonPanelSpawnerView>();
		PrefabPond(Child(level, "OnlyGPPanelsPond"), Prefab("MOVES_RUN_OUT_PANEL_V3", MovesRunOutPanel), Prefab("BOARD_FULL_PANEL_V2", BoardFullPanel), Prefab("LEVEL_PASSED_PANEL", LevelPassedPanel), Prefab("LEVEL_FAILED_PANEL", LevelFailedPanel), Prefab("SURE_WANNA_EXIT_GP_PANEL_NOCU", SureWannaExitGPPanel));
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
		GameObject target = Child(level, "TargetInGPManagerGO");
		target.tag = "TargetBlock_PH";
		target.transform.localPosition = new Vector3(0f, 3f * BOX_SPACING, 0f);
		TargetInGPManagerView targets = target.AddComponent<TargetInGPManagerView>();
		targets.ScoreTargetGo = Prefab("ScoreTargetInGP", go => { go.AddComponent<Animator>(); go.AddComponent<ScoreTargetInGPView>().targetScoreText = Child(go, "ScoreText").AddComponent<UnityEngine.UI.Text>(); });
		targets.BossTargetGo = Prefab("BossTargetInGP", go => { Child(go, "BossNameText").AddComponent<UnityEngine.UI.Text>(); go.AddComponent<BossTargetInGpView>(); });
		targets.ThirdTargetTypeGo = Prefab("ThirdTargetTypeInGP", ThirdTargets<ThirdTargetTypeInGpView>);
		targets.SaveElementTargetGo = Prefab("SaveElementTargetInGP", go => { Child(go, "ElementSprite").AddComponent<tk2dSprite>(); go.AddComponent<SaveElementTargetInGpView>(); });
		EnergyBars(level);
		foreach (string attack in new[] { "Boss/AttackToBossAnimationManager", "Cage/AttackToCageAnimationManager" })
			Resources.Register(attack, go => { go.AddComponent<AttackToBossAnimationManagerView>(); go.AddComponent<AttackToBossFeedbackHandlerView>(); });
	}

	// The colour and number bars above the board, hidden with the border for them until a level's bar comes alive.
	static void EnergyBars(GameObject level)
	{
		GameObject bars = Child(level, "EnergyBarsGO");
		EnergyBarsUIcontrollerView view = bars.AddComponent<EnergyBarsUIcontrollerView>();
		view.bordoWithoutBars = Child(bars, "BordoWithoutBars");
		view.bordoWithBars = Child(bars, "BordoWithBars");
		(view.colorEnergyBarGO, view.colorEnergyBarWHITEGO) = EnergyBar<ColorEnergyBarView>(bars, "ColorEnergyBar");
		(view.numberEnergyBarGO, view.numberEnergyBarWHITEGO) = EnergyBar<NumberEnergyBarView>(bars, "NumberEnergyBar");
		foreach (GameObject hidden in new[] { view.bordoWithBars, view.colorEnergyBarGO, view.colorEnergyBarWHITEGO, view.numberEnergyBarGO, view.numberEnergyBarWHITEGO }) hidden.SetActive(false);
	}

	// A bar: its image with its foam, and its white image that fills.
	static (GameObject, GameObject) EnergyBar<T>(GameObject bars, string name) where T : CommonBarsWithSchiumaEffectView
	{
		GameObject bar = Child(bars, name);
		bar.AddComponent<UnityEngine.UI.Image>();
		GameObject white = Child(bars, name + "WHITE");
		T view = bar.AddComponent<T>();
		view.energyBarWHITEImg = white.AddComponent<UnityEngine.UI.Image>();
		view.BarSchiumaEffect = Child(bar, "BarSchiumaEffect");
		return (bar, white);
	}

	// A panel that ends the level, lost or to go on: its animator and its view.
	static T EndPanel<T>(GameObject panel) where T : Component
	{
		BarePanel(panel);
		T view = panel.AddComponent<T>();
		panel.GetComponent<Animator>().runtimeAnimatorController = AnimatorClips.Panel(typeof(T));
		return view;
	}

	// The level passed panel: level, score and coins, the numes that cheer, the coin showers, the next buttons in their places,
	// the stars (hidden until they land).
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
		NextButton(view.OnlyNexButtonPH, panel);
		view.NexButtonAFiancoDoubleCoinPH = Child(panel, "NextButtonBesideDoubleCoinPH").transform;
		NextButton(view.NexButtonAFiancoDoubleCoinPH, panel);
		view.DoubleCoinButtonPH = Child(panel, "DoubleCoinButtonPH").transform;
		GameObject video = Child(view.DoubleCoinButtonPH.gameObject, IDStit.STIT_DOUBLE_GP_EARNED_COINS + "_BuyButtonWithVideoGO");
		video.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(video.AddComponent<STITBuyButtonWithVideoView>().onTap);
		GameObject stars = Child(panel, "Stars");
		view.starsAnimatorManager = stars.AddComponent<StarsAnimatorManager>();
		view.starsAnimatorManager.stars = new[] { Child(stars, "Star1"), Child(stars, "Star2"), Child(stars, "Star3") };
		foreach (GameObject star in view.starsAnimatorManager.stars) star.SetActive(false);
	}

	// The passed panel's Next: its view's next step, and the panel sent out, besides.
	static void NextButton(Transform place, GameObject panel)
	{
		UnityEngine.UI.Button next = Child(place.gameObject, "NextButton").AddComponent<UnityEngine.UI.Button>();
		next.onClick.AddListener(next.gameObject.AddComponent<LevelPassedNextOrExitButtonView>().onTapNextButton);
		next.onClick.AddListener(panel.GetComponent<GeneralPanelAnimatorController>().exitFromScene);
	}

	// The panels that ask to go on when the moves, the board or the time run out: each with its buy button named after
	// its item (extra moves and time send their panel out once bought), the give-up button and the places and
	// animators its view names.
	static void MovesRunOutPanel(GameObject panel)
	{
		MovesRunOutPanelView view = EndPanel<MovesRunOutPanelView>(panel);
		(view.videoNumePH, view.giveUpButtonPH, view.fallingNumeAnim, view.buttonsAnim) = RunOutParts(panel, "FallingNume");
		view.giveUpButtonPH.GetComponentInChildren<UnityEngine.UI.Button>().onClick.AddListener(view.exitFromSceneCozGiveUp);
		StitButton(view.buttonsAnim.gameObject, "STIT_EXTRAMOVES_5");
	}

	static void BoardFullPanel(GameObject panel)
	{
		BoardFullPanelView view = EndPanel<BoardFullPanelView>(panel);
		view.buttonsAnimator = Child(panel, "Buttons").AddComponent<Animator>();
		view.normalContinueButton = StitButton(view.buttonsAnimator.gameObject, "STIT_CLEAR_BOARD_5_COLORS_2_SPECIAL_ITEM");
		view.timeContinueButton = StitButton(view.buttonsAnimator.gameObject, "STIT_CLEAR_BOARD_5_COLORS_2_SPECIAL_ITEM_ET");
		view.normalContinueWVideoButton = Child(view.buttonsAnimator.gameObject, "NormalContinueWithVideoButton");
		view.timeContinueWVideoButton = Child(view.buttonsAnimator.gameObject, "TimeContinueWithVideoButton");
		GiveUpButton(panel).GetComponentInChildren<UnityEngine.UI.Button>().onClick.AddListener(view.onGiveUpTap);
	}

	static void TimeRunOutPanel(GameObject panel)
	{
		TimeRunOutPanelView view = EndPanel<TimeRunOutPanelView>(panel);
		(view.videoNumePH, view.giveUpButtonPH, view.scaryNumeAnimator, view.buttonsAnimator) = RunOutParts(panel, "ScaryNume");
		view.giveUpButtonPH.GetComponentInChildren<UnityEngine.UI.Button>().onClick.AddListener(view.exitFromSceneCozGiveUp);
		StitButton(view.buttonsAnimator.gameObject, "STIT_EXTRATIME_5");
	}

	// A run-out panel's video nume place, give-up button place, nume's and buttons' animators.
	static (Transform, Transform, Animator, Animator) RunOutParts(GameObject panel, string nume)
	{
		return (Child(panel, "VideoNumePH").transform, GiveUpButton(panel), Child(panel, nume).AddComponent<Animator>(), Child(panel, "Buttons").AddComponent<Animator>());
	}

	// The give-up button: it fails the level, and its panel's view sends the panel down (wired by the panel).
	static Transform GiveUpButton(GameObject panel)
	{
		GameObject place = Child(panel, "GiveUpButtonPH");
		UnityEngine.UI.Button button = Child(place, "GiveUpButton").AddComponent<UnityEngine.UI.Button>();
		button.onClick.AddListener(button.gameObject.AddComponent<GiveUpButtonView>().onTap);
		return place.transform;
	}

	// The panel the options' back button asks in a level: its OK gives up and sends the panel out; its exit button stays.
	static void SureWannaExitGPPanel(GameObject panel)
	{
		BarePanel(panel);
		UnityEngine.UI.Button ok = Child(panel, "OKButton").AddComponent<UnityEngine.UI.Button>();
		ok.onClick.AddListener(panel.AddComponent<SureWannaExitGPPanelView>().onTapOK);
		ok.onClick.AddListener(panel.GetComponent<GeneralPanelAnimatorController>().exitFromScene);
		ExitButton(panel);
	}

	// A buy button that finds its item by its name ("<item>_BuyButtonGO") and shows its price; a click buys it.
	static GameObject StitButton(GameObject parent, string stit)
	{
		GameObject button = Child(parent, stit + "_BuyButtonGO");
		UnityEngine.UI.Button tap = button.AddComponent<UnityEngine.UI.Button>();
		button.AddComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText = Child(button, "PriceText").AddComponent<UnityEngine.UI.Text>();
		tap.onClick.AddListener(button.AddComponent<STITBuyButtonView>().onTap);
		return button;
	}

	// The buy panels of the shop bar's tools (pooled for the tools the level shows) and of the bin and the glove:
	// the exit button, the video offer, then the buy buttons (a buy sends the panel out).
	static void BuyPanelsPonds(GameObject level)
	{
		GameObject tools = Child(level.transform.Find("PondsInitializerGO").gameObject, "MTBuyPanelsPond");
		PrefabPond(tools);
		string[] mts = { "PAINTBRUSH", "DICE", "BALLOON", "HOT_AIR_BALLOON", "SWAPPER", "CLAW", "BOOMERANG", "SUPER_PAINTBRUSH", "SUPER_DICE" };
		tools.AddComponent<MTBuyPanelsPondView>().BuyPanels = System.Array.ConvertAll(mts, mt => Prefab(mt + "_BUYPANEL_NOCU", panel =>
		{
			GameObject buttons = BuyPanel(panel);
			for (int pack = 1; pack <= 3; pack++) StitButton(buttons, "STIT_" + (mt == "HOT_AIR_BALLOON" ? "HOTAIRBALOON" : mt.Replace("_", "")) + "_" + pack);
		}).transform);
		PrefabPond(Child(level, "OtherBoostersBuyPanelsPond"),
			Prefab("CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU", panel => StitButton(BuyPanel(panel), "STIT_CESTINO_USAGE_0_5")),
			Prefab("GUANTO_USAGE_BOOSTER_BUYPANEL_NOCU", panel => StitButton(BuyPanel(panel), "STIT_GUANTO_USAGE_0_5")));
	}

	// A control: its view, and the button whose click calls the view's tap.
	static T Control<T>(GameObject parent, string name) where T : Component, IButton
	{
		T view = Child(parent, name).AddComponent<T>();
		view.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.onTap);
		return view;
	}

	static GameObject BuyPanel(GameObject panel)
	{
		BarePanel(panel);
		ExitButton(panel);
		GameObject shower = Child(panel, "BuyBoosterWithVideoShower");
		shower.AddComponent<BuyBoosterWithVideoShower>();
		Child(shower, "BuyWithVideo");
		return Child(shower, "NormalSTITButtons");
	}

	// The prefabs a level loads by path: its characters, the collect effects' pool, the bin and the glove, the bosses'
	// selfie panels (their selfie and next buttons), the tutorial levels' moments.
	static void LevelResources()
	{
		Characters();
		Resources.Register("GP_Resos/Pond/CollectEffectContainerPond", pond => PrefabPond(pond, Prefab("CollectEffectContainerGO", CollectEffectContainer),
			Effect("ToonBangEFF"), Effect("ToonBonkEFF"), Effect("ToonPoofEFF"), Effect("ToonPowEFF"), Effect("SteelEffect1"), Effect("SteelEffect2")));
		Resources.Register("Additional_Elements/CestinoGO", Cestino);
		Resources.Register("Additional_Elements/GuantoGO", Guanto);
		foreach (string boss in new[] { "BRARETRA1_BEEN", "BRARETRA2_MOONIEMAN", "BRARETRA3_VAMPYMAN", "BRARETRA4_JOHN", "BRARETRA5_JUSTY" })
			Resources.Register("UnatantumPanels/BraretraPanels/" + boss + "_PANEL", panel => { BarePanel(panel); Control<BraretraButtonInGpPanelView>(panel, "BraretraButton"); GameObject next = Child(panel, "NextButton"); next.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(next.AddComponent<BraretraNextButtonView>().onTap); });
		Resources.Register("GP_Resos/TutLevs/TUT_LEV16", go => TutorialLevel(go, GameplayElement.CESTINO, typeof(TutLev16SpecificOperationView)));
		Resources.Register("GP_Resos/TutLevs/TUT_LEV26", go => TutorialLevel(go, GameplayElement.GUANTO, typeof(TutLev26SpecificOperationView)));
	}

	// The characters by the path the character putter loads: the animator and its common view, the character's view,
	// its general and its own animator views (the evil ones tagged as the boss), the animations it has.
	static void Characters()
	{
		foreach ((IDCharacters id, string path, System.Type view) in new[] { (IDCharacters.MENTORE, "MENTORE_BUONO", typeof(MentoreView)),
			(IDCharacters.MR_BEEN_EVIL, "MR_BEEN_EVIL", typeof(MrBeenView)), (IDCharacters.MR_BEEN_KINDLY, "MR_BEEN_KINDLY", typeof(MrBeenView)),
			(IDCharacters.MOONIEMAN_EVIL, "MOONIEMAN_EVIL", typeof(MoonieManView)), (IDCharacters.MOONIEMAN_KINDLY, "MOONIEMAN_KINDLY", typeof(MoonieManView)),
			(IDCharacters.VAMPY_MAN_EVIL, "VAMPY_MAN_EVIL", typeof(VampyManView)), (IDCharacters.VAMPY_MAN_KINDLY, "VAMPY_MAN_KINDLY", typeof(VampyManView)),
			(IDCharacters.JOHN_ONE_EYE_EVIL, "JOHN_ONE_EYE_EVIL", typeof(JohnOneEyeView)), (IDCharacters.JOHN_ONE_EYE_KINDLY, "JOHN_ONE_EYE_KINDLY", typeof(JohnOneEyeView)),
			(IDCharacters.JUSTY_MAN_EVIL, "JUSTY_MAN_EVIL", typeof(JustyManView)), (IDCharacters.JUSTY_MAN_KINDLY, "JUSTY_MAN_KINDLY", typeof(JustyManView)) })
			Resources.Register("GP_Resos/Characters/" + path, go =>
			{
				bool evil = path.EndsWith("_EVIL");
				if (evil) go.tag = "EvilBoss";
				BossCommonView common = go.AddComponent<BossCommonView>();
				common.mainAnimator = go.AddComponent<Animator>();
				common.mainAnimator.runtimeAnimatorController = AnimatorClips.Character();
				common.hatAnimator = Child(go, "Hat").AddComponent<Animator>();
				Child(go, "AnimationsAllowed").AddComponent<AnimationsAllowedEditorSetter>().isBuono = !evil;
				go.AddComponent(view);
				string specific = "Specific" + view.Name.Replace("View", "") + (id == IDCharacters.MENTORE ? "" : evil ? "Evil" : "Kindly") + "AnimatorBijectorView";
				foreach (System.Type animatorView in new[] { typeof(GeneralCharacterAnimatorBijectorView), evil ? typeof(GeneralEvilCharacterAnimatorBijectorView) : typeof(GeneralKindlyCharacterAnimatorBijectorView), view.Assembly.GetType(specific) })
					((CommonBaseCharacterAnimatorBijectorView)go.AddComponent(animatorView)).id = id;
			});
		Resources.Register("GP_Resos/Characters/DA_CAGE", go =>
		{
			go.AddComponent<NumeInCageView>().mainAnimator = go.AddComponent<Animator>();
			go.GetComponent<NumeInCageView>().BracciaGo = new[] { Child(go, "BraccioSx").AddComponent<MeshRenderer>(), Child(go, "BraccioDx").AddComponent<MeshRenderer>() };
			go.AddComponent<GeneralNumeInCageAnimatorBijectorView>();
			// The element the level saves, behind the bars, with the level's number on it.
			GameObject bars = Child(go, "BossCage");
			bars.AddComponent<SortingLayerChanger>();
			BossCageView cage = bars.AddComponent<BossCageView>();
			(cage.GreenNumeInCage, cage.BlueNumeInCage, cage.OrangeNumeInCage) = (CagedNume("GreenNumeInCage"), CagedNume("BlueNumeInCage"), CagedNume("OrangeNumeInCage"));
			cage.CestinoInCage = Prefab("CestinoInCage", element => element.AddComponent<MeshRenderer>());
			GameObject CagedNume(string name) => Prefab(name, nume => { nume.AddComponent<MeshRenderer>(); NumberPlaces(nume); });
		});
	}

	// A nume flying to its target: the place of its number (child 0) and its spinning body.
	static void CollectEffectContainer(GameObject go)
	{
		Child(go, "Number_PH");
		GameObject body = Child(go, "Body");
		body.AddComponent<tk2dSprite>();
		body.AddComponent<tk2dSpriteAnimator>();
		go.AddComponent<CollectAnimationContainer>();
	}

	static GameObject Effect(string name)
	{
		return Prefab(name, go => { go.AddComponent<ParticleSystemRenderer>(); go.AddComponent<ParticleSystem>(); });
	}

	// The bin: the element a tool or nume is dropped on (child 0, shown while it has uses), its smoke (child 1),
	// the hidden buy button shown at zero uses, the uses' count.
	static void Cestino(GameObject go)
	{
		CestinoManagerView view = go.AddComponent<CestinoManagerView>();
		view.UsableElement = AddyElement(go, "Cestino");
		Particles(go, "SmokeEffect");
		AddyElementButtons(go, view).AddComponent<ShowBuyCestinoPanelView>();
	}

	// The glove: the element a tool or nume is dropped on (child 0, with its sparkle first and the place it holds the
	// element), its icon, the hidden buy button shown at zero uses, the uses' count.
	static void Guanto(GameObject go)
	{
		GuantoManagerView view = go.AddComponent<GuantoManagerView>();
		view.UsableElement = AddyElement(go, "Guanto");
		Particles(view.UsableElement, "ScintillaEffect");
		view.UsableElement.AddComponent<ElementInGuantoPutter>().ElementGuantato_PH = Child(view.UsableElement, "ElementGuantato_PH").transform;
		view.GuantoIcon = Child(go, "GuantoIcon");
		AddyElementButtons(go, view).AddComponent<ShowBuyGuantoPanelView>();
	}

	// A place a dragged tool or number lands on: its tag, its collider on the drop layer.
	static GameObject AddyElement(GameObject go, string tag)
	{
		GameObject element = Child(go, tag + "Element");
		element.tag = tag;
		element.layer = Layers.DROP_PLACE;
		element.AddComponent<BoxCollider2D>().size = new Vector2(BOX_SIZE, BOX_SIZE);
		return element;
	}

	static GameObject AddyElementButtons(GameObject go, BaseAddyElementManagerView view)
	{
		GameObject quantity = Child(go, "Quantity");
		view.QuantityUpdater = quantity.AddComponent<QuantityIntTextUpdaterSprite>();
		view.QuantityUpdater.quantity_PH = Child(quantity, "Quantity_PH").transform;
		view.InvisibleBuyButton = AddyElement(go, view is CestinoManagerView ? "CestinoBuyButton" : "GuantoBuyButton");
		return view.InvisibleBuyButton;
	}

	// A tutorial level's moments, read in order: at the start the hand leads from the gate to the first destination,
	// touch limited to them, the arrow on the gate (and the level's own operation); the second turn resets them.
	static void TutorialLevel(GameObject go, GameplayElement destination, System.Type operation)
	{
		TutEditorMomentView first = Child(go, "Moment1").AddComponent<TutEditorMomentView>();
		first.idVignetta = IDVignetta.NONE;
		first.tutorialTrigger = TutorialTriggerID.GAMESTART;
		first.SET_ManoAndLimitaions = true;
		first.partenzaManoAndLimit = GameplayElement.GATE;
		first.destinazioneManoAndLimit = destination;
		first.SET_highlightWithArrow = true;
		first.element = HighlitableElement.Gate;
		first.arrowDirection = Direction.DOWN;
		if (operation != null)
		{
			first.SET_SpecificOperation = true;
			first.gameObject.AddComponent(operation);
		}
		TutEditorMomentView next = Child(go, "Moment2").AddComponent<TutEditorMomentView>();
		next.idVignetta = IDVignetta.NONE;
		next.SET_StartTriggerByTurn = true;
		next.turn = 2;
		go.AddComponent<TutLevMomentsGrabberView>();
	}

	static Transform PassedPanelNume(GameObject panel, string name)
	{
		GameObject nume = Child(panel, name);
		nume.AddComponent<Animator>();
		Child(nume, "NumberPH").AddComponent<LevelPassedPanelNumesNumberPutter>();
		return nume.transform;
	}

	// A magic tool's shop controller: the place a shopped tool waits on and the buy button shown at zero (named after its tool,
	// as its drag finds it by name).
	static void ShopController(GameObject go, IDMagicTools mt)
	{
		BaseShopMTCTRLView controller = go.AddComponent<BaseShopMTCTRLView>();
		controller.IdMagicTool = mt;
		controller.MT_PH = Child(go, "MT_PH").transform;
		controller.BuyButton = Child(go, mt + "_BuyButton").AddComponent<MTButtonInGPView>();
		controller.BuyButton.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(BOX_SIZE, BOX_SIZE);
		controller.BuyButton.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(controller.BuyButton.onTap);
		controller.BuyButton.mtBoosterID = BoosterIDsBijector.GetIdBoosterFromIDMagicTools(mt);
		Child(go, "VideoNotificationIcon").AddComponent<MeshRenderer>().gameObject.AddComponent<VideoNotificationIcon>();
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
		// The win word plays the sound named as its prefab.
		Sound(loader, "YOU_WIN_WORD", false);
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

	// The options panel of the map and of a level: the gear that opens it, the layer under it, the music and effects buttons with
	// their off bars, the inner gear that closes it, the back button and a button for each language the game switches to.
	static void OptionsPanel(GameObject parent)
	{
		Control<UnicoOptionGearOutsideButtonMView>(parent, "UnicoOptionGearOutsideButton");
		GameObject layer = Child(parent, "UnicoLayerUnderPanels");
		layer.AddComponent<Animator>();
		layer.AddComponent<UnityEngine.UI.Image>();
		layer.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(layer.AddComponent<UnicoLayerUnderPanelsView>().onTap);
		layer.GetComponent<UnicoLayerUnderPanelsView>().myImage4Button = Child(layer, "Image4Touch").AddComponent<UnityEngine.UI.Image>();
		GameObject panel = Child(parent, "UnicoOptionPanel");
		panel.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.OptionPanel();
		UnicoOptionPanelView view = panel.AddComponent<UnicoOptionPanelView>();
		GameObject bgm = Child(panel, "BGM_ICON_ACTIVE");
		Child(bgm, "BgmDeactivationBar").AddComponent<BgmDeactivationBarView>();
		view.BGM_ICON_ACTIVE = bgm.AddComponent<UnityEngine.UI.Button>();
		view.BGM_ICON_ACTIVE.onClick.AddListener(bgm.AddComponent<BgmChangeVolumeActiveStateButtonMView>().onTap);
		GameObject fx = Child(panel, "FX_ICON_ACTIVE");
		Child(fx, "SoundFxDeactivationBar").AddComponent<SoundFxDeactivationBarView>();
		view.FX_ICON_ACTIVE = fx.AddComponent<UnityEngine.UI.Button>();
		view.FX_ICON_ACTIVE.onClick.AddListener(fx.AddComponent<SoundFxChangeVolumeActiveStateButtonMView>().onTap);
		GameObject back = Child(panel, "SettingsButton");
		view.SettingsButtonGO = back.AddComponent<UnityEngine.UI.Button>();
		view.SettingsButtonGO.onClick.AddListener(back.AddComponent<UnicoOptionBackButtonMView>().onTap);
		Control<UnicoOptionGearInsideButtonMView>(panel, "GearInsideButton");
		foreach (string language in new[] { Loc_IDCurrentLanguages.English, Loc_IDCurrentLanguages.Italian, Loc_IDCurrentLanguages.French, Loc_IDCurrentLanguages.German, Loc_IDCurrentLanguages.Spanish })
		{
			I2.Loc.SetLanguage setLanguage = Child(panel, language + "Button").AddComponent<I2.Loc.SetLanguage>();
			setLanguage._Language = language;
			setLanguage.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(setLanguage.ApplyLanguage);
		}
	}

	// The main screen: its context root, the play button, the coins and diamonds buttons with their counters and the
	// spawn structure its shop panels come in (under its first child).
	static void MainScreen(GameObject root)
	{
		root.AddComponent<MainScreenBootRoot>();
		GameObject play = Child(root, "PlayButton");
		play.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.PlayButton();
		play.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(play.AddComponent<PlayButtonView>().onTap);
		CurrencyButtons(root);
		MainScreenFacebook(root);
		GameObject spawnStructure = Child(root, "PANELS_SPAWN_STRUCTURE_MAIN_SCREEN");
		Child(spawnStructure, "BuyPanelsPH");
		spawnStructure.AddComponent<CommonPanelSpawnerView>();
		spawnStructure.AddComponent<SpawnStructureMainScreenView>();
	}

	// The coins and diamonds buttons that open their shops, each with its counter; the diamonds' bar and image, where
	// the diamonds a reward panel gives fly to.
	static void CurrencyButtons(GameObject parent)
	{
		GameObject coins = Control<CoinsButtonView>(parent, "COINS_BAR_NOCU").gameObject;
		Counter<CoinsQuantityView>(coins, "CoinsQuantity");
		GameObject diamonds = Control<DiamondButtonView>(parent, "DIAMONDS_BAR_IN_SERPE_PH_NOCU").gameObject;
		Child(diamonds, "DiamondImageInSerpe_NOCU");
		Counter<DiamondsQuantityView>(diamonds, "DiamondsQuantity");
	}

	static void Counter<T>(GameObject parent, string name) where T : Component
	{
		GameObject counter = Child(parent, name);
		counter.AddComponent<UnityEngine.UI.Text>();
		counter.AddComponent<QuantityIntTextUpdater>();
		counter.AddComponent<T>();
	}

	// The map's buttons: coins and diamonds, the wheel with its notification, the selfie collection with its badge, the
	// map's shop; what offers the next level once a reward panel is left.
	static void MapButtons(GameObject stuff)
	{
		CurrencyButtons(stuff);
		MapShop(stuff);
		Child(stuff, "PanelShowerAfterRPGO").AddComponent<PanelShowerAfterRPView>();
		GameObject wheel = Control<TrippyWheelSerpeButtonView>(stuff, "TrippyWheelSerpeButton").gameObject;
		GameObject wheelNotification = Child(wheel, "Notification");
		wheel.AddComponent<TrippyWheelNotificationView>().notificationGO = wheelNotification;
		GameObject collection = Control<BraretraCollectionButtonView>(stuff, "BraretraCollectionButton").gameObject;
		GameObject badge = Child(collection, "Badge");
		badge.SetActive(false);
		collection.AddComponent<BraretraNotificationShower>().notification = badge;
	}

	// The map's shop, on the map only its context mediates (a bundle bought leaves no panel): the magic tools bundle's buy
	// button and the three side upgrades.
	static void MapShop(GameObject stuff)
	{
		GameObject shop = Child(stuff, "MapShop");
		STITBuyButtonView bundle = BuyButton(shop, IDStit.STIT_MAGICTOOLS_S01.ToString());
		bundle.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(bundle.onTap);
		bundle.exitWhenPurchased = false;
		Upgrade<Parti01LatoUpgradeBuyButtonView, Parti01LatoUpgradePriceView, Parti01LatoLevelBarView>(shop, "Parti01Lato", (view, bars) => view.bars = bars);
		Upgrade<Parti02LatoUpgradeBuyButtonView, Parti02LatoUpgradePriceView, Parti02LatoLevelBarView>(shop, "Parti02Lato", (view, bars) => view.bars = bars);
		Upgrade<Parti03LatoUpgradeBuyButtonView, Parti03LatoUpgradePriceView, Parti03LatoLevelBarView>(shop, "Parti03Lato", (view, bars) => view.bars = bars);
	}

	// A side upgrade's buy button, named after the upgrade, with its price and its level bar of three bars.
	static void Upgrade<TButton, TPrice, TBar>(GameObject shop, string upgrade, System.Action<TBar, GameObject[]> setBars) where TButton : Component, IButton where TPrice : Component where TBar : Component
	{
		GameObject button = Control<TButton>(shop, upgrade + "UpgradeBuyButton").gameObject;
		Counter<TPrice>(button, upgrade + "UpgradePrice");
		GameObject bar = Child(button, upgrade + "LevelBar");
		setBars(bar.AddComponent<TBar>(), new[] { Child(bar, "Bar1"), Child(bar, "Bar2"), Child(bar, "Bar3") });
	}

	// A panel's exit button, which closes the top panel.
	static GameObject ExitButton(GameObject panel)
	{
		GameObject exit = Child(panel, "ExitButton");
		exit.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(exit.AddComponent<ExitButtonCommonView>().onTap);
		return exit;
	}

	// An item's buy button, named after the item it sells, with its price.
	static STITBuyButtonView BuyButton(GameObject parent, string stitName)
	{
		GameObject button = Child(parent, stitName + "_BuyButtonGO");
		button.AddComponent<UnityEngine.UI.Button>();
		button.AddComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText = Child(button, "Price").AddComponent<UnityEngine.UI.Text>();
		return button.AddComponent<STITBuyButtonView>();
	}

	// The coins shop: the six coins packs, paid in diamonds, and the exit button.
	static void CoinsShopPanel(GameObject panel)
	{
		BarePanel(panel);
		foreach (IDStit pack in new[] { IDStit.COINS_001_PILA, IDStit.COINS_002_PORTAMONETE, IDStit.COINS_003_MALLOPPO, IDStit.COINS_004_SCRIGNO, IDStit.COINS_005_CASSAFORTE, IDStit.COINS_006_PISCINA })
		{
			STITBuyButtonView buy = BuyButton(panel, pack.ToString());
			buy.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(buy.onTap);
		}
		ExitButton(panel);
	}

	// The diamonds shop: the six store packs D1-D6 with their prices, and the exit button.
	static void DiamondShopPanel(GameObject panel)
	{
		BarePanel(panel);
		DiamondPanelView view = panel.AddComponent<DiamondPanelView>();
		view.buyButtons = new DiamondBuyButtonBaseView[]
		{
			DiamondButton<D1_PilaBuyButtonView>(panel), DiamondButton<D2_SatelliteBuyButtonView>(panel), DiamondButton<D3_UfoBuyButtonView>(panel),
			DiamondButton<D4_CometaBuyButtonView>(panel), DiamondButton<D5_PianetaBuyButtonView>(panel), DiamondButton<D6_GalassiaBuyButtonView>(panel)
		};
		view.buttonPricesTexts = System.Array.ConvertAll(view.buyButtons, button => button.GetComponentInChildren<UnityEngine.UI.Text>());
		ExitButton(panel);
	}

	static DiamondBuyButtonBaseView DiamondButton<T>(GameObject panel) where T : DiamondBuyButtonBaseView
	{
		GameObject button = Child(panel, typeof(T).Name.Replace("View", "GO"));
		Child(button, "Price").AddComponent<UnityEngine.UI.Text>();
		T view = button.AddComponent<T>();
		button.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.onTap);
		return view;
	}

	// The lift-lives panel: the heart that pulses, the places of the lives' digits, the confetti, the lifetime buy
	// button and the exit button.
	static void LiftLivesPanel(GameObject panel)
	{
		BarePanel(panel);
		panel.AddComponent<Canvas>();
		LiftLivesPanelView view = panel.AddComponent<LiftLivesPanelView>();
		view.heart = Child(panel, "Heart").transform;
		view.firstSpawnStructurePH = Child(panel, "FirstSpawnStructurePH").transform;
		view.currentMaxLivesPH = Child(view.firstSpawnStructurePH.gameObject, "CurrentMaxLivesPH").transform;
		view.deltaLivesPH = Child(view.firstSpawnStructurePH.gameObject, "DeltaLivesPH").transform;
		view.livesQuantityPH = Child(panel, "LivesQuantityPH").transform;
		view.coriandoli = Particles(panel, "Coriandoli");
		view.digitSpawnEffect = Particles(panel, "DigitSpawnEffect");
		view.buyButton = BuyButton(panel, IDStit.STIT_LIFT_LIVES.ToString());
		// The panel leaves by itself once its count ends.
		view.buyButton.exitWhenPurchased = false;
		view.buyButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(view.buyButton.gameObject.AddComponent<LiftLivesLifetimeBuyButtonView>().onTap);
		view.exitButton = ExitButton(panel).transform;
	}

	// The wheel panel: background, spin, claim and spin-off buttons, texts, the shadow, the outer pegs, the eight gifts
	// named by their id, the rotator, the particles and the glow, the exit button.
	static void WheelPanel(GameObject panel)
	{
		BarePanel(panel);
		TrippyWheelPanelView view = panel.AddComponent<TrippyWheelPanelView>();
		view.panelBackgroundStreatcher = Child(panel, "Background").AddComponent<tk2dSlicedSprite>().gameObject.AddComponent<PanelBackgroundStreatcher>();
		view.spinButtonGO = Child(panel, "SpinButton");
		view.spinButtonGO.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.SpinButtonTapped);
		view.deactivatedSpinButtonGO = Child(panel, "DeactivatedSpinButton");
		view.claimButtonGO = Child(panel, "ClaimButton");
		view.claimButtonGO.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.ClaimButtonTapped);
		view.ombraRuotaDisattivataGO = Child(panel, "OmbraRuotaDisattivata");
		view.ombraRuotaDisattivataGO.AddComponent<tk2dSprite>();
		view.spinNotAvailableText = Child(panel, "SpinNotAvailableText");
		view.trippyWheelLockedText = Child(panel, "TrippyWheelLockedText");
		GameObject wheel = Child(panel, "Wheel");
		view.wheelRotator = wheel.AddComponent<WheelRotator>();
		view.palliniEsterniPh = Child(wheel, "PalliniEsterniPH");
		for (int peg = 1; peg <= 8; peg++)
		{
			GameObject pallino = Child(view.palliniEsterniPh, "PallinoWheel" + peg);
			pallino.AddComponent<MeshRenderer>();
			PallinoWheelView pallinoView = pallino.AddComponent<PallinoWheelView>();
			pallinoView.pallinoCollider = pallinoView.soundCollider = pallino.AddComponent<CircleCollider2D>();
		}
		view.centerPh = Child(wheel, "CenterPH");
		view.giftsPH = Child(wheel, "GiftsPH");
		foreach (IDWheelGift gift in System.Enum.GetValues(typeof(IDWheelGift)))
		{
			GameObject giftGO = Child(view.giftsPH, gift + "_NOCU");
			giftGO.AddComponent<Animator>();
			WheelGiftView giftView = giftGO.AddComponent<WheelGiftView>();
			giftView.boosterImage = Child(giftGO, "BoosterImage").AddComponent<MeshRenderer>().gameObject.AddComponent<tk2dSprite>();
			giftView.bagliore = Child(giftGO, "Bagliore");
		}
		view.grantGiftParticleSystem = Particles(panel, "GrantGiftParticleSystem");
		view.baglioreGiftGO = Child(panel, "BaglioreGift");
		ExitButton(panel);
	}

	// The selfie collection: a slot for each boss (grey, padlock and coloured pictures), the notification it cleans.
	static void SelfieCollectionPanel(GameObject panel)
	{
		BarePanel(panel);
		panel.AddComponent<BraretraCollectionPanelView>();
		foreach (IDCharacters boss in new[] { IDCharacters.MR_BEEN_EVIL, IDCharacters.MOONIEMAN_EVIL, IDCharacters.VAMPY_MAN_EVIL, IDCharacters.JOHN_ONE_EYE_EVIL, IDCharacters.JUSTY_MAN_EVIL })
		{
			GameObject slotGO = Child(panel, "BraretraPreview_" + boss);
			BraretraPreviewImageView slot = slotGO.AddComponent<BraretraPreviewImageView>();
			slot.bossId = boss;
			slot.button = slotGO.AddComponent<UnityEngine.UI.Button>();
			slot.button.onClick.AddListener(slot.onTap);
			slot.grayBraretraImage = Child(slotGO, "Gray");
			slot.lucchettoImage = Child(slotGO, "Lucchetto");
			slot.coloredBraretraImage = Child(slotGO, "Colored");
		}
		panel.AddComponent<BraretraNotificaitonCleaner>().notification = Child(panel, "Notification");
		ExitButton(panel);
		// Kept inactive: the pool activates its copy once placed under the map's spawn structure, so the slots are
		// injected by the map's context before their OnEnable.
		panel.SetActive(false);
	}

	// The panels the map, its buttons and the level's end show by their path: the locked selfie (the boss to defeat),
	// the unlock rewards, the debug panels.
	static void MapPanels()
	{
		Resources.Register("UnatantumPanels/BraretraPanels/BRARETRA_LOCKED_SELFIE_PANEL", panel =>
		{
			BarePanel(panel);
			panel.AddComponent<BraretraLockedSelfiePanelView>().bossTargetDescriptionSetter = TargetPutter(panel).BossTargetInPreplay.GetComponent<BossTargetDescriptionSetter>();
			ExitButton(panel);
		});
		foreach (string rewardPanel in UnlockRewardPanelsBijector.fromPanelToLevelTable.Keys)
			Resources.Register(rewardPanel, RewardPanel);
		Resources.Register("DebugPurpose/GeneralGodPowersPanel", panel =>
		{
			BarePanel(panel);
			GodPanelView view = panel.AddComponent<GodPanelView>();
			view.MainScreenZone = Child(panel, "MainScreenZone");
			view.SerpeZone = Child(panel, "SerpeZone");
			view.GameplayZone = Child(panel, "GameplayZone");
			view.DalravoZone = Child(panel, "DalravoZone");
			Child(view.SerpeZone, "LevelProgressButton").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.ShowLevelProgressGodPanel);
			GodUtilsView utils = Child(panel, "GodUtils").AddComponent<GodUtilsView>();
			utils.textSites = Child(utils.gameObject, "TextSites").AddComponent<UnityEngine.UI.Text>();
			// A button for each of its taps, named after it.
			foreach (UnityEngine.Events.UnityAction tap in new UnityEngine.Events.UnityAction[] { utils.unloadUnusedAssets, utils.garbageCollect, utils.MakeMeCrash, utils.TestReviewRequest, utils.GPGSAuthenticate, utils.GPGSIsSignedIn, utils.GPGSSignOut, utils.toggleSiteWrongRight, utils.GameCenterReset, utils.ReceivedLifeMessage, utils.RequestedLifeMessage, utils.SyncDataNow })
				Child(utils.gameObject, tap.Method.Name + "Button").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(tap);
			ExitButton(panel);
		});
		Resources.Register("DebugPurpose/GamePlayZoneContent", zone =>
		{
			GameObject easyWin = Child(zone, "EasyWinButton");
			easyWin.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(easyWin.AddComponent<EasyWinScriptView>().onTap);
		});
		Resources.Register("DebugPurpose/LevelProgressGodPowersPanel", panel =>
		{
			BarePanel(panel);
			LevelProgressGodPanelView view = panel.AddComponent<LevelProgressGodPanelView>();
			GameObject stars = Child(panel, "Stars");
			// Each star is a button that chooses its number of stars.
			for (int star = 1; star <= 3; star++)
			{
				GameObject button = Child(stars, "Star" + star);
				// One star lit, as the star picker starts.
				Child(button, "Full").SetActive(star == 1);
				button.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(Bound(button.transform, nameof(TapOnStar)));
			}
			view.StarsManager = stars.AddComponent<StarsManagerInGodPanel>();
			view.LevProgressManager = panel.AddComponent<LevelProgressTestView>();
			// LevelUp passes one level.
			Child(panel, "LevelUpButton").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(Bound(view, nameof(LevelUpOne)));
			Child(panel, "ResetButton").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(view.ResetProgress);
			ExitButton(panel);
		});
	}

	// A call of one of this class's methods bound to a part of the prefab, which its copy rebinds to the copy's part (a closure
	// would call the prefab's).
	static UnityEngine.Events.UnityAction Bound(Object part, string method)
	{
		return (UnityEngine.Events.UnityAction)System.Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), part, typeof(EntryScene).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static));
	}

	static void LevelUpOne(LevelProgressGodPanelView view)
	{
		view.LevelUp(1);
	}

	static void TapOnStar(Transform star)
	{
		star.parent.GetComponent<StarsManagerInGodPanel>().TapOnStars((int)System.Enum.Parse(typeof(IdStars), star.name));
	}

	// An unlock reward panel, by its kind (its folder): the view that plays its animation, with the parts it moves,
	// and the button that goes on to the next level's panel and sends this one out.
	static void RewardPanel(GameObject panel)
	{
		BarePanel(panel);
		UnityEngine.UI.Button tap = Child(panel, "ContinueButton").AddComponent<UnityEngine.UI.Button>();
		Transform button = tap.transform;
		if (panel.name.StartsWith("NUME_"))
		{
			NumeRewardPanelView nume = panel.AddComponent<NumeRewardPanelView>();
			nume.sadNumePH = Child(panel, "SadNumePH").transform;
			nume.happyNumePH = Child(panel, "HappyNumePH").transform;
			nume.rotazioneNume = Child(panel, "RotazioneNume").AddComponent<tk2dSpriteAnimator>();
			nume.sfondoBooster = Child(panel, "SfondoBooster").transform;
			nume.cagePH = Child(panel, "CagePH").transform;
			nume.smokeParticle = Particles(panel, "SmokeParticle");
			nume.coriandoliLeft = Particles(panel, "CoriandoliLeft");
			nume.coriandoliRight = Particles(panel, "CoriandoliRight");
			nume.okButton = button;
			tap.onClick.AddListener(nume.ShowNextPanel);
		}
		else if (panel.name.StartsWith("ITEM_"))
		{
			IRPView_WithCuscino cuscino = panel.AddComponent<IRPView_WithCuscino>();
			cuscino.leftNumePh = Child(panel, "LeftNumePH").transform;
			cuscino.rightNumePH = Child(panel, "RightNumePH").transform;
			cuscino.coriandoliParticle = new[] { Particles(panel, "Coriandoli") };
			cuscino.cuscinoPH = Child(panel, "CuscinoPH").transform;
			cuscino.boosterPH = Child(panel, "BoosterPH").transform;
			cuscino.boosterIconPH = Child(cuscino.boosterPH.gameObject, "BoosterIconPH").transform;
			cuscino.sfonfoArancioneBooster = Child(cuscino.boosterPH.gameObject, "SfondoArancioneBooster").transform;
			cuscino.continueButtonPH = button;
			tap.onClick.AddListener(cuscino.ShowNextPanel);
		}
		else if (panel.name.EndsWith("_M"))
		{
			IRPView_WithMentore mentore = panel.AddComponent<IRPView_WithMentore>();
			mentore.mentorePH = Child(panel, "MentorePH").transform;
			mentore.mentorePH.gameObject.AddComponent<EyeAnimatorCTRL>().eyeAnimator = new Animator[0];
			mentore.mentore_bastone = Child(mentore.mentorePH.gameObject, "Bastone").AddComponent<tk2dSprite>();
			mentore.mentore_braccioSx = Child(mentore.mentorePH.gameObject, "BraccioSx").AddComponent<tk2dSprite>();
			mentore.boosterPH = Child(panel, "BoosterPH").transform;
			mentore.onda_urto = Child(panel, "OndaUrto").AddComponent<tk2dSprite>();
			mentore.sfondoArancioneSprite = Child(mentore.boosterPH.gameObject, "SfondoArancione").AddComponent<tk2dSprite>();
			mentore.mtPH = Child(mentore.boosterPH.gameObject, "MT_PH").transform;
			mentore.mtSprite = Child(mentore.mtPH.gameObject, "MTSprite").AddComponent<tk2dSprite>();
			mentore.onda_urto_sparkle = Particles(panel, "OndaUrtoSparkle");
			GameObject giftPack = Child(panel, "GiftPack");
			giftPack.AddComponent<Animator>().runtimeAnimatorController = AnimatorClips.GiftPack();
			mentore.giftPackManager = giftPack.AddComponent<GiftPackManagerBehaviour>();
			mentore.diamondsSpawnPoint = Child(panel, "DiamondsSpawnPoint").transform;
			mentore.diamondImageGO = Child(panel, "DiamondImage");
			mentore.collectTrackPointsPHs = new[] { Child(panel, "CollectTrackPointPH").transform };
			mentore.bodyPH = Child(panel, "BodyPH").transform;
			mentore.coriandoli = Particles(panel, "Coriandoli");
			mentore.continueButton = button;
			tap.onClick.AddListener(mentore.ShowNextPanel);
		}
		else
		{
			IRPView_Type1 type1 = panel.AddComponent<IRPView_Type1>();
			GameObject lucchetto = Child(panel, "LucchettoGrigioPH");
			type1.lucchettoGrigioPH = lucchetto.transform;
			type1.lucchettoGrigio_Base = Child(lucchetto, "Base").AddComponent<tk2dSprite>();
			type1.lucchettoGrigio_Uncino = Child(lucchetto, "Uncino").AddComponent<tk2dSprite>();
			type1.sfondoGrigio = Child(panel, "SfondoGrigio").AddComponent<tk2dSprite>();
			type1.mtSprite = Child(panel, "MTSprite").transform;
			type1.sfondoGiallo = Child(panel, "SfondoGiallo").transform;
			type1.coriandoli = Particles(panel, "Coriandoli");
			type1.happyNumes = new[] { Child(panel, "HappyNume").transform };
			type1.continueButton = button;
			tap.onClick.AddListener(type1.ShowNextPanel);
		}
		tap.onClick.AddListener(panel.GetComponent<GeneralPanelAnimatorController>().exitFromScene);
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
