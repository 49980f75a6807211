/*
 * After injection, sets up a coin purchase offer: 9 units of the cestino usage booster for 2500
 * coins, credited to the injected booster model.
 */
using strange.extensions.signal.impl;

public class CestinoUsate2BoosterStit : BaseBoosterSTIT, ICestinoUsate2BoosterStit
{
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 9;
        price = 2500;
        currencyModel = coinsModel;
        boosterModel = cestinoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use2;
    }
}
