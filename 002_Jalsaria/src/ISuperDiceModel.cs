/// <summary>
/// How many super dice magic tools the player owns.
/// </summary>
public interface ISuperDiceModel : IBoosterModel {
}
