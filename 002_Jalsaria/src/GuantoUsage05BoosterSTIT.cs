/*
 * After injection, sets up a coin purchase offer: 5 units of the guanto usage booster for 2500
 * coins, credited to the injected booster model.
 */
using strange.extensions.signal.impl;

public class GuantoUsage05BoosterSTIT : BaseBoosterSTIT, IGuantoUsage05BoosterSTIT
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    
    [Inject]
    public ICoinsModel coinsModel { get; set; }
    
    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 5;
        price = 2500;
        currencyModel = coinsModel;
        boosterModel = guantoUsageBoosterModel;
        idStit = IDStit.STIT_USAGEBOOSTER_guanto_use05;
    }
}
