/// <summary>
/// Five scene names; because they are constants, their values are copied into each caller at
/// compile time.
/// </summary>
public static class ScenesNames
{
    public const string SilentEntryPoint = "SilentEntryPoint";
    public const string A_MainScreenScene = "A_MainScreenScene";
    public const string B_SerpeScene = "B_SerpeScene";
    public const string C_LevelGP = "C_LevelGP";
    public const string J_Dalravo = "J_Dalravo";
}
