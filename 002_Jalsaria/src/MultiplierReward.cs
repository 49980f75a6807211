/// <summary>
/// Read-only from outside: a side index and the coins earned for it.
/// </summary>
public class MultiplierReward
{
    public MultiplierReward(int side, int earnedCoins)
    {
        Side = side;
        EarnedCoins = earnedCoins;

    }
    public int Side { get; private set; }
    public int EarnedCoins { get; private set; }
}
