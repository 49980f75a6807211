/// <summary>
/// Giftable item whose Gift dispatches DoubleGPEarnedCoinsDDDSignal. It reports price 0, no
/// currency model, and its Purchase body is empty.
/// </summary>
public class DoubleGPEarnedCoinsSTIT : IPurchasable, IGiftable, IDoubleGPEarnedCoinsSTIT
{
	[Inject] public DoubleGPEarnedCoinsDDDSignal doubleGPEarnedCoinsDDDSignal { get; set; }
	
	public IDStit GetID()
	{
		return IDStit._06_DOUBLE_COINS_GIVEN;
	}

    public int GetPrice()
    {
	    return 0;
    }

    public void Gift()
    {
	    doubleGPEarnedCoinsDDDSignal.Dispatch();
    }

    public void Purchase()
    {
    }

    public IVirtualCurrency GetCurrencyModel()
    {
	    return null;
    }
}
