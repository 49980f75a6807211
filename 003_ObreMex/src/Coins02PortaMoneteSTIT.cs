/// <summary>
/// A coin pack that is configured after injection with price 40, 5500 coins and the
/// COINS_PORTAMONETE identifier.
/// </summary>
public class Coins02PortaMoneteSTIT : CoinsBaseSTIT, ICoins02PortaMoneteSTIT
{
    [PostConstruct] public void postCostruct()
    {
        price = 40;
        quantityGood = 5500;
        
        IDStit = IDStit.COINS_PORTAMONETE;
    }
}
