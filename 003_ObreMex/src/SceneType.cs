/// <summary>
/// Lists six scenes with implicit values 0 to 5. Every later member is an alias assigned one of
/// those values, so an alias compares equal to its target. Two aliases of the same scene also
/// cannot appear as separate cases in one switch.
/// </summary>
public enum SceneType
{
    S0_LOADING,
    S1_MAIN_SCREEN_SCENE,
    S2_SERPE_SCENE,
    S3_LEVEL_SCENE,
    S4_DALRAVO_SHOOTER,
    S5_DALRAVO_VIEWER,

    // The names the callers use, each for the scene it means.
    MAIN_SCREEN = S1_MAIN_SCREEN_SCENE,
    MAIN = S1_MAIN_SCREEN_SCENE,
    MainScreen = S1_MAIN_SCREEN_SCENE,
    /// <summary>
    /// An alias of the main-screen value, not a separate scene.
    /// </summary>
    LEVEL_STREAM = S1_MAIN_SCREEN_SCENE,
    LeaderBoardScene = S1_MAIN_SCREEN_SCENE,
    SERPE = S2_SERPE_SCENE,
    SERPE_WORLD = S2_SERPE_SCENE,
    SERPENTONE = S2_SERPE_SCENE,
    MAP = S2_SERPE_SCENE,
    MapScene = S2_SERPE_SCENE,
    GP = S3_LEVEL_SCENE,
    GP_SCENE = S3_LEVEL_SCENE,
    GAMEPLAY = S3_LEVEL_SCENE,
    LEVEL = S3_LEVEL_SCENE,
    Level = S3_LEVEL_SCENE,
    GUITAR_PLAY = S3_LEVEL_SCENE,
    PuzzleScene = S3_LEVEL_SCENE,
    DALRAVO = S4_DALRAVO_SHOOTER,
    BraretraBeenShooter = S4_DALRAVO_SHOOTER,
    BraretraBeenViewer = S5_DALRAVO_VIEWER,
    BRARETRA_PICTURE_VIEWER = S5_DALRAVO_VIEWER
}
