/// <summary>
/// How many hot air balloon magic tools the player owns.
/// </summary>
public interface IHotAirBalloonModel : IBoosterModel {
}
