/// <summary>
/// How many uses of the glove (guanto) booster the player owns.
/// </summary>
public interface IGuantoUsageBoosterModel : IBoosterModel {
}
