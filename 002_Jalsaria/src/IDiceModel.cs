/// <summary>
/// How many dice magic tools the player owns.
/// </summary>
public interface IDiceModel : IBoosterModel {
}
