/// <summary>
/// The numeric prefix follows the order of the members, so S0 is 0 through S5 as 5.
/// </summary>
public enum SceneType
{
    S0_LOADING,
    S1_MAIN_SCREEN_SCENE,
    S2_SERPE_SCENE,
    S3_LEVEL_SCENE,
    S4_DALRAVO_SHOOTER,
    S5_DALRAVO_VIEWER
}
