/*
 * After injection, sets up a coin purchase offer: 2 units of the cestino usage booster for 600
 * coins, credited to the injected booster model.
 */
using strange.extensions.signal.impl;

public class CestinoUsate1BoosterStit : BaseBoosterSTIT, ICestinoUsate1BoosterStit
{
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 2;
        price = 600;
        currencyModel = coinsModel;
        boosterModel = cestinoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use1;
    }
}
