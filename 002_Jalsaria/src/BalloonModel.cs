/// <summary>
/// Configures the shared booster model base for the balloon: its id, the quantity signal it raises,
/// its storage key and a starting quantity of 3.
/// </summary>
public class BalloonModel : BoosterBaseModel<BalloonQuantityUpdatedDDDSignal>, IBalloonModel
{
    [Inject]
    public BalloonQuantityUpdatedDDDSignal balloonQuantityUpdatedDDDSignal {
        get;
        set;
    }

    [PostConstruct]
    public void PostConstructor(){
        boosterId = IDBoosterInGp.BALLOON;
        boosterQuantityUpdatedDDDSignal = balloonQuantityUpdatedDDDSignal;
        storageKey = "balloon";
        initialQuantity = 3;
    }
}
