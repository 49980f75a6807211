/*
 * Configures the shared booster STIT base: quantity 9, price 19 paid from the diamonds model,
 * applied to the hot air balloon model, with id HOT_AIR_BALLOON_STIT_2.
 */
using strange.extensions.signal.impl;

public class HotAirBaloonStit2 : BaseBoosterSTIT, IHotAirBaloonSTIT_2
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
        quantityGood = 9;
        price = 19;
        currencyModel = diamondsModel;
        boosterModel = mtHotAirBalloonModel;
        idStit = IDStit.HOT_AIR_BALLOON_STIT_2;
    }
}
