/// <summary>
/// Builds the Resources path of a background prefab from the enum's integer value padded to two
/// digits, so 7 becomes BG_Images/BG_MINIMONDO_07.
/// </summary>
public static class BGImageResNameBijector 
{
    private const string BG_RES_FOLDER = "BG_Images";
    private const string BG_PREFIX = "BG_MINIMONDO_";
    private const string BG_SUFFIX = "_PH";

    public static string GetResourcePath(BGImage bgImage)
    {
        return BG_RES_FOLDER + "/" + BG_PREFIX + $"{(int) bgImage:D2}";
    }
}
