/// <summary>
/// How many uses of the bin (cestino) booster the player owns.
/// </summary>
public interface ICestinoUsageBoosterModel : IBoosterModel {
}
