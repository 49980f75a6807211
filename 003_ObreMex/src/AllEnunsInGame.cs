/// <summary>
/// RED starts at 1, so the colours run RED=1 through VIOLET=6. No member is 0, so an unset field
/// holds an unnamed value rather than a colour.
/// </summary>
public enum GameColors {
    NO_COLOR = -1,
    RED = 1,
    GREEN,
    BLU,
    ORANGE,
    YELLOW,
    VIOLET
}

public enum GameplayMode {
    MOVES,
    TIME
}

public enum GameplayTarget {
    SCORE,
    THIRD_TYPE_TARGET,
    BOSS,
    SAVE_ELEMENT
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
    UI_INF_GP
}

public enum CageElement {
    BLU_NUME,
    ORANGE_NUME,
    GREEN_NUME,
    CESTINO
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
    MINIMONDO_05
}

public enum EarnedCoinsAnimZone {
    Side1,
    Side2,
    Side3,
    Gate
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
}
