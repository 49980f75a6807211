/// <summary>
/// How many extra moves boosters the player owns.
/// </summary>
public interface IExtraMovesBoosterModel : IBoosterModel {
}
