/// <summary>
/// Configures the shared booster model base for the hot air balloon: its id, the quantity signal it
/// raises, its storage key and a starting quantity of 0.
/// </summary>
public class HotAirBalloonModel : BoosterBaseModel<HotAirBalloonQuantityUpdatedDDDSignal>, IHotAirBalloonModel
{
    [Inject]
    public HotAirBalloonQuantityUpdatedDDDSignal mtHotAirBalloonQuantityUpdatedDddSignal {
        get;
        set;
    }

    [PostConstruct]
    public void PostConstructor(){
        boosterId = IDBoosterInGp.HOT_AIR_BALLOON;
        boosterQuantityUpdatedDDDSignal = mtHotAirBalloonQuantityUpdatedDddSignal;
        storageKey = "hotairballoon";
        initialQuantity = 0;
    }
}
