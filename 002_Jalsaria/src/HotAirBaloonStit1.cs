/*
 * Configures the shared booster STIT base: quantity 2, price 600 paid from the coins model,
 * applied to the hot air balloon model, with id HOT_AIR_BALLOON_STIT_1.
 */
using strange.extensions.signal.impl;

public class HotAirBaloonStit1 : BaseBoosterSTIT, IHotAirBaloonSTIT_1
{
    [Inject]
    public IHotAirBalloonModel mtHotAirBalloonModel
    {
        get;
        set;
    }

    [Inject]
    public ICoinsModel coinsModel
    {
        get;
        set;
    }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 2;
        currencyModel = coinsModel;
        price = 600;
        boosterModel = mtHotAirBalloonModel;
        idStit = IDStit.HOT_AIR_BALLOON_STIT_1;
    }
}
