/// <summary>
/// Shop item: uses of the glove (guanto) booster.
/// </summary>
public interface IGuantoUsage2BoosterSTIT : ISingleUseSTIT {
}
