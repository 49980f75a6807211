/// <summary>
/// How many balloon magic tools the player owns.
/// </summary>
public interface IBalloonModel : IBoosterModel {
}
