/// <summary>
/// Coins earned during the level being played.
/// </summary>
public interface IEarnedInGpCoins
{
    void Deposit(int coins);

    int GetBalance();
}
