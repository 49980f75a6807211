/// <summary>
/// How many clear board boosters the player owns.
/// </summary>
public interface IClearBoardBoosterModel : IBoosterModel {
}
