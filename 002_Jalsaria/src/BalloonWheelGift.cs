/// <summary>
/// Configures the booster wheel gift base to award one balloon through the balloon model.
/// </summary>
public class BalloonWheelGift : BoosterWheelGift, IBalloonWheelGift
{
    [Inject]
    public IBalloonModel balloonModel
    {
        get;
        set;
    }

    [PostConstruct]
    public void Postor()
    {
        idWheelGift = IDWheelGift.BALLOON;
        quantityGood = 1;
        boosterModel = balloonModel;
    }
}
