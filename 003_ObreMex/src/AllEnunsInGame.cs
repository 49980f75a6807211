/// <summary>
/// RED starts at 1, so the colours run RED=1 through VIOLET=6. No member is 0, so an unset field
/// holds an unnamed value rather than a colour.
/// </summary>
public enum GameColors {
    NO_COLOR = -1,
    RED = 1,
    GREEN,
    BLUE,
    ORANGE,
    YELLOW,
    VIOLET
}

public enum GameplayMode {
    MOVES,
    TIME,

    // The names the callers use for the members above, each for the one it means.
    BY_MOVES = MOVES,
    SteadyMoves = MOVES,
    BY_TIME = TIME,
    TimeLimited = TIME,
    Time = TIME,
}

public enum GameplayTarget {
    SCORE,
    THIRD_TYPE_TARGET,
    BOSS,
    SAVE_ELEMENT,

    // The names the callers use for the members above, each for the one it means. A level with
    // no special goal (NONE) is a score level.
    NONE = SCORE,
    TARGET_SCORE = SCORE,
    ScoreTarget = SCORE,
    TARGET_TRIP = THIRD_TYPE_TARGET,
    ThirdTargetType = THIRD_TYPE_TARGET,
    DEFEAT_BOSS = BOSS,
    BossLevel = BOSS,
    SaveElementLevel = SAVE_ELEMENT,
}

/// <summary>
/// BOXn has value n (BOX9 = 9), CESTINO is 10 and UI_INF_GP is 16. Unity stores enum fields by
/// number, so add new members at the end.
/// </summary>
public enum GameplayElement {
    BOX1 = 1,
    BOX2,
    BOX3,
    BOX4,
    BOX5,
    BOX6,
    BOX7,
    BOX8,
    BOX9,
    CESTINO,
    GUANTO,
    GATE,
    MULTIPLIER1,
    MULTIPLIER2,
    MULTIPLIER3,
    UI_INF_GP,
    HINT_BUTTON,
    FREECAM_TAP,

    // The names the callers use for the members above, each for the one it means.
    Box1 = BOX1,
    Box2 = BOX2,
    Box3 = BOX3,
    Box4 = BOX4,
    Box5 = BOX5,
    Box6 = BOX6,
    Box7 = BOX7,
    Box8 = BOX8,
    Box9 = BOX9,
    Gate = GATE,
    MINI_NUMBER_GATE = GATE,
    BOARD = GATE,
    DCD_TOP_TRANSPARENT_MASK = GATE,
    MultiplierX3_PH = MULTIPLIER1,
    MultiplierX4_PH = MULTIPLIER2,
    MultiplierX5_PH = MULTIPLIER3,
    UI_BOOSTER_PLACE = UI_INF_GP,
}

public enum CageElement {
    BLU_NUME,
    ORANGE_NUME,
    GREEN_NUME,
    CESTINO,

    // The names the callers use for the members above, each for the one it means.
    BLU = BLU_NUME,
    ORANGE = ORANGE_NUME,
    GREEN = GREEN_NUME,
    CestinoDellaSpazzaGalattica = CESTINO,
}

public enum Currency {
    COIN,
    DIAMOND
}

/// <summary>
/// MINIMONDO_0n has value n. No member is 0, so an unset field matches no image.
/// </summary>
public enum BGImage {
    DEFAULT_IMAGE = -1,
    MINIMONDO_01 = 1,
    MINIMONDO_02,
    MINIMONDO_03,
    MINIMONDO_04,
    MINIMONDO_05,

    // The name the callers use for world 1's image.
    BG_MAP_ACQUARIUM = MINIMONDO_01,
}

public enum EarnedCoinsAnimZone {
    Side1,
    Side2,
    Side3,
    Gate,
    levelscreen,
    shopscreen,
    unasigned,
    postlevelpanel
}

public enum GPTheme {
    CollectLaugh,
    Eroica,
    GameplayPuro,
    PreferitaDio,
    TimeLevel,
    BossSong,
}

/// <summary>
/// The T-number in each name is not its value. NO_TOGLEE_NAME is 0, so a default field holds it,
/// and T101_MAIN_SCREEN_STUFF is 2. Add entries at the end only, or stored values shift.
/// </summary>
public enum GOToggleeName {
    NO_TOGLEE_NAME,

    T0_INTRA_LOADING_IMAGE,

    T101_MAIN_SCREEN_STUFF,
    T105_MAIN_SCREEN_SPAWN_STRUCTURE,
    T106_MAIN_SCREEN_COMPONENTS_TO_ENTER_ANIM,
    T107_MAIN_SCREEN_GO_STATE,

    T201_SERPE_STUFF,
    T203_SERPE_MAIN_CANVAS,
    T204_BRARETRA_CANVAS_VIEW_IN_SERPE,
    T205_SERPE_SPAWN_STRUCTURE,
    T210_SERPE_UI_SUP_HIGHLIGHT,

    T301_GP_STUFF,
    T303_GP_MAIN_CANVAS,
    T305_GP_SPAWN_STRUCTURE,
    T311_GP_FW_BLUE_BACKGROUND,
    T333_GP_BOSS_BAR_LIFE,
    T334_GP_LIGHT_GATE,
    T345_GP_MULTIPLIER_COLLECTION_MODE,

    T401_SOUND_FX_DEACTIVATION_BAR,
    T402_BGM_DEACTIVATION_BAR,
    T403_UNICO_OPTION_PANEL,
    T404_UNICO_LAYER_UNDER_PANELS_AS_BUTTON,
    T405_UNICO_LAYER_UNDER_PANELS,

    T501_BRARETRA_SPAWN_STRUCTURE,

    T98_EASY_TOUCH,
    T99_EVENT_SYSTEM,

    T600_ANDORID_BACK_BUTTON,
    T601_BOX_SHADOW,
    T602_EXIT_APP_BUTTON,

    // Togglees that the callers name and the list above does not hold: added at the end.
    MAINSCREEN_NUMES_TOUCH_HELPER,
    MAIN_CAMERA_GRP,
    MAIN_SCREEN_BACKGROUND,
    MAIN_SCREEN_BOTTOM_UI,
    MAIN_SCREEN_BUTTONS,
    MAIN_SCREEN_LEFT_UI,
    MAIN_SCREEN_TOP_UI,
    STATIC_MAIN_SCREEN_GAME_UI,
    SERPENTONE_HUD,
    TAPASSARE_GO,
    JOVAWORLD_GRP,
    FADEBLUEBG_JOVASWIPEHINT,
    WheelTimer,
    UNICO_OPTION_PANEL_INSIDE_BUTTONS,
    BACK_BUTTON,
    MEND_BUTTON,
    SEPARATION_BUTTON,
    BigButtonG,
    PROPOSAL,
    EVT_FIREWORKS_TRIGGER,

    // The names the callers use for the togglees above, each for the one it means.
    NULL = NO_TOGLEE_NAME,
    CANVAS_LOADING = T0_INTRA_LOADING_IMAGE,
    FADE_BLACK_SCREEN_FULLSCREEN = T0_INTRA_LOADING_IMAGE,
    MAIN_SCREEN_ADDITIONAL_VIEWS = T101_MAIN_SCREEN_STUFF,
    SpawnStructureMainScreen = T105_MAIN_SCREEN_SPAWN_STRUCTURE,
    MAINSCREEN_ANIM_STARTER_CONTAINER = T106_MAIN_SCREEN_COMPONENTS_TO_ENTER_ANIM,
    MainScreenSceneLoader = T107_MAIN_SCREEN_GO_STATE,
    MAIN_SCREEN_SCENE = T107_MAIN_SCREEN_GO_STATE,
    MAIN_SCENE_OBJECTS = T107_MAIN_SCREEN_GO_STATE,
    ALL_SERPE_STUFF = T201_SERPE_STUFF,
    SERPE_SCENE = T201_SERPE_STUFF,
    SERPENTONE_GAMEWORLD = T201_SERPE_STUFF,
    SERPE_CANVAS = T203_SERPE_MAIN_CANVAS,
    STATIC_SERPE_SCREEN_GAME_UI = T203_SERPE_MAIN_CANVAS,
    BRARETRA_CANVAS = T204_BRARETRA_CANVAS_VIEW_IN_SERPE,
    SPAWN_STRUCTURE_SERPE = T205_SERPE_SPAWN_STRUCTURE,
    HighlightSerpeUISup = T210_SERPE_UI_SUP_HIGHLIGHT,
    SerpeUISupHighlight = T210_SERPE_UI_SUP_HIGHLIGHT,
    GAMEPLAY_STUFF = T301_GP_STUFF,
    GP_SCENARIO = T301_GP_STUFF,
    GAMEPLAY_MAIN_CANVAS = T303_GP_MAIN_CANVAS,
    SPAWN_STRUCTURE_GP = T305_GP_SPAWN_STRUCTURE,
    FC_BLUE_BG = T311_GP_FW_BLUE_BACKGROUND,
    GameNavigationUI = T333_GP_BOSS_BAR_LIFE,
    TARGET_BOSS_LIFE_BAR = T333_GP_BOSS_BAR_LIFE,
    CharacterAnticipationGate = T334_GP_LIGHT_GATE,
    TARGET_BOSS_GATE = T334_GP_LIGHT_GATE,
    MULTIPLIER_B = T345_GP_MULTIPLIER_COLLECTION_MODE,
    MULTIPLIER_COLLECTION_MODE = T345_GP_MULTIPLIER_COLLECTION_MODE,
    SOUNDFXBARSTATE = T401_SOUND_FX_DEACTIVATION_BAR,
    BGMBARSTATE = T402_BGM_DEACTIVATION_BAR,
    UNICO_OPTION_PANEL = T403_UNICO_OPTION_PANEL,
    UNICO_OPTION_BUTTON = T404_UNICO_LAYER_UNDER_PANELS_AS_BUTTON,
    UNICO_OPTION_PANEL_INSIDE_BUTTON_BACKGROUND = T405_UNICO_LAYER_UNDER_PANELS,
    SPAWN_STRUCTURE_BRARETRA = T501_BRARETRA_SPAWN_STRUCTURE,
    GOTG_YOU_ARE_ONLY_LIVING_TWICE = T98_EASY_TOUCH,
    EASY_TOUCH_GO = T98_EASY_TOUCH,
    GOTG_GAMECONTROLLER_EVENTSYSTEM = T99_EVENT_SYSTEM,
    AndroidBackButtonChecker = T600_ANDORID_BACK_BUTTON,
    ExitAppButton = T602_EXIT_APP_BUTTON,
    ShadowForNume = T601_BOX_SHADOW,
}
