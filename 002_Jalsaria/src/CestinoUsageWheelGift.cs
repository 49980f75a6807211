/// <summary>
/// Wrappa cestino in un identificabile WheelGift, da usare all'interno del WheelModel.
/// </summary>
public class CestinoUsageWheelGift : BoosterWheelGift, IWheelGift, ICestinoUsageWheelGift {
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }

    /// <summary>
    /// Runs after injection, so cestinoUsageBoosterModel is already set when it is assigned. One
    /// use is awarded per win.
    /// </summary>
    [PostConstruct]
    public void Postor() {
        idWheelGift   = IDWheelGift.CESTINO_USAGE;
        quantityGood  = 1;
        boosterModel = cestinoUsageBoosterModel;
    }
}
