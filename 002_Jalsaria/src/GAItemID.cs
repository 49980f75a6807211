/// <summary>
/// Static item id strings; COIN_PACK names the coin-pack item.
/// </summary>
public class GAItemID{
	public GAItemID ()
	{
	}

	public static string COIN_PACK = "CoinPack";
}
