/// <summary>
/// Configures the booster wheel gift base to award one hot air balloon through its model.
/// </summary>
public class HotAirBalloonWheelGift : BoosterWheelGift, IHotAirBalloonWheelGift
{
    [Inject]
    public IHotAirBalloonModel hotAirBalloonModel
    {
        get;
        set;
    }

    [PostConstruct]
    public void Postor()
    {
        idWheelGift = IDWheelGift.HOT_AIR_BALLOON;
        quantityGood = 1;
        boosterModel = hotAirBalloonModel;
    }
}
