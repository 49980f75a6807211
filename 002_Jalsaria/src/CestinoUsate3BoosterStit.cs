/*
 * After injection, sets up a coin purchase offer: 18 units of the cestino usage booster for 4000
 * coins, credited to the injected booster model.
 */
using strange.extensions.signal.impl;

public class CestinoUsate3BoosterStit : BaseBoosterSTIT, ICestinoUsate3BoosterStit
{
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }
    
    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 18;
        price = 4000;
        currencyModel = coinsModel;
        boosterModel = cestinoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_cestino_use3;
    }
}
