/*
 * After injection, sets up a coin purchase offer: 2 units for 600 coins, credited to the injected
 * guanto usage booster model.
 */
using strange.extensions.signal.impl;

public class GuantoUsage1BoosterSTIT : BaseBoosterSTIT, IGuantoUsage1BoosterSTIT
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 2;
        price = 600;
        currencyModel = coinsModel;
        boosterModel = guantoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use1;
    }
}
