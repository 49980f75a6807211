/*
 * After injection, sets up a coin purchase offer: 9 units for 2500 coins, credited to the injected
 * guanto usage booster model.
 */
using strange.extensions.signal.impl;

public class GuantoUsage2BoosterSTIT : BaseBoosterSTIT, IGuantoUsage2BoosterSTIT
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 9;
        price = 2500;
        currencyModel = coinsModel;
        boosterModel = guantoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use2;
    }
}
