/// <summary>
/// Static string labels for resource item types: reward, purchase, booster and game start.
/// </summary>
public class ResouceItemType{

    public static string Reward = "Reward";
    public static string Purchase = "Purchase";
    public static string Booster = "Booster";
    public static string StartGame = "StartGame";
}
