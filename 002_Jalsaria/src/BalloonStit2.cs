/*
 * Configures the shared booster STIT base: quantity 9, price 19 paid from the diamonds model,
 * applied to the balloon model, with id BALLOON_STIT_2.
 */
using strange.extensions.signal.impl;

public class BalloonStit2 : BaseBoosterSTIT, IBalloonSTIT_2
{
    [Inject]
    public IBalloonModel mtBalloonModel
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
        boosterModel = mtBalloonModel;
        idStit = IDStit.BALLOON_STIT_2;
    }
}
