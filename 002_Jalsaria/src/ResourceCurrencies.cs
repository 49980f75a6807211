/// <summary>
/// Static string names for the diamond, coin, life and booster resources.
/// </summary>
public class ResourceCurrencies{
    public static string DIAMOND = "Diamond";
    public static string COIN = "Coin";
    public static string LIFE = "Life";
    public static string BOOSTER = "Booster";
}
