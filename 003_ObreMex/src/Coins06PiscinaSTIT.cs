/// <summary>
/// A coin pack that is set after injection to price 300 for 40000 coins.
/// </summary>
public class Coins06PiscinaSTIT : CoinsBaseSTIT, ICoins06PiscinaSTIT
{
    [PostConstruct] public void postCostruct()
    {
        price = 300;
        quantityGood = 40000;
        IDStit = IDStit.COINS_PISCINA;

    }
}
