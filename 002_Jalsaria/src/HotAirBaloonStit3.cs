/*
 * Configures the shared booster STIT base: quantity 18, price 29 paid from the diamonds model,
 * applied to the hot air balloon model, with id HOT_AIR_BALLOON_STIT_3.
 */
using strange.extensions.signal.impl;

public class HotAirBaloonStit3 : BaseBoosterSTIT, IHotAirBaloonSTIT_3
{
    [Inject]
    public IHotAirBalloonModel mtHotAirBalloonModel
    {
        get;
        set;
    }

    [Inject]
    public IDiamondsModel diamondsModel
    {
        get;
        set;
    }

    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 18;
        price = 29;
        currencyModel = diamondsModel;
        boosterModel = mtHotAirBalloonModel;
        idStit = IDStit.HOT_AIR_BALLOON_STIT_3;
    }
}
