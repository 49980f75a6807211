/*
 * After injection, sets this coin pack to price 90 for 10000 coins.
 */
using UnityEngine;

public class Coins03MalloppoSTIT : CoinsBaseSTIT, ICoins03MalloppoSTIT
{
    [PostConstruct] public void postCostruct()
    {
        price = 90;
        quantityGood = 10000;
        IDStit = IDStit.COINS_MALLOPPO;
    }
}
