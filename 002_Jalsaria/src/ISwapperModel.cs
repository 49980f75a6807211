/// <summary>
/// How many swapper magic tools the player owns.
/// </summary>
public interface ISwapperModel : IBoosterModel {
}
