/// <summary>
/// A coin pack that is set after injection to price 160 for 20000 coins.
/// </summary>
public class Coins04ScrignoSTIT : CoinsBaseSTIT, ICoins04ScrignoSTIT
{
    [PostConstruct] public void postCostruct()
    {
        price = 160;
        quantityGood = 20000;
        IDStit = IDStit.COINS_SCRIGNO;
    }
}
