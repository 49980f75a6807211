/// <summary>
/// Shop item: uses of the glove (guanto) booster.
/// </summary>
public interface IGuantoUsage1BoosterSTIT : ISingleUseSTIT {
}
