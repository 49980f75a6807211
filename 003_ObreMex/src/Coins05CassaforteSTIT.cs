/// <summary>
/// A coin pack that is set after injection to price 410 for 70000 coins.
/// </summary>
public class Coins05CassaforteSTIT : CoinsBaseSTIT, ICoins05CassaforteSTIT
{
    [PostConstruct] public void postCostruct()
    {
        price = 410;
        quantityGood = 70000;
        
        IDStit = IDStit.COINS_CASSAFORTE;
    }
}
