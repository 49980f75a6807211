/// <summary>
/// Shop item: uses of the bin (cestino) booster.
/// </summary>
public interface ICestinoUsage05BoosterSTIT : ISingleUseSTIT {
}
