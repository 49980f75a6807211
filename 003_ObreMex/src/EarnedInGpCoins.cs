/*
 * Keeps an in-memory coin total that starts at zero, and dispatches the new total after every
 * deposit.
 */
using strange.extensions.context.api;

public class EarnedInGpCoins : IEarnedInGpCoins
{
    private int coinsBalance;

    [Inject]
    public EarnedCoinsChangedDDDSignal earnedCoinsChangedDddSignal { get; set; }

    public void Deposit(int coins)
    {
        coinsBalance += coins;

        earnedCoinsChangedDddSignal.Dispatch(coinsBalance);
    }

    public int GetBalance()
    {
        return coinsBalance;
    }
}
