/*
 * After injection, sets up a coin purchase offer: 18 units for 4000 coins, credited to the
 * injected guanto usage booster model.
 */
using strange.extensions.signal.impl;

public class GuantoUsage3BoosterSTIT : BaseBoosterSTIT, IGuantoUsage3BoosterSTIT
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }
    
    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 18;
        price = 4000;
        currencyModel = coinsModel;
        boosterModel = guantoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use3;
    }
}
