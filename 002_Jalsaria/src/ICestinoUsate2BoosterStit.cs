/// <summary>
/// Shop item: uses of the bin (cestino) booster.
/// </summary>
public interface ICestinoUsate2BoosterStit : ISingleUseSTIT {
}
