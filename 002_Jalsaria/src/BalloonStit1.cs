/*
 * Configures the shared booster STIT base: quantity 2, price 600 paid from the coins model,
 * applied to the balloon model, with id BALLOON_STIT_1.
 */
using strange.extensions.signal.impl;

public class BalloonStit1 : BaseBoosterSTIT, IBalloonSTIT_1
{
    [Inject]
    public IBalloonModel mtBalloonModel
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
        boosterModel = mtBalloonModel;
        idStit = IDStit.BALLOON_STIT_1;
    }
}
