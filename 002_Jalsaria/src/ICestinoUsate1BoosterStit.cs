/// <summary>
/// Shop item: uses of the bin (cestino) booster.
/// </summary>
public interface ICestinoUsate1BoosterStit : ISingleUseSTIT {
}
