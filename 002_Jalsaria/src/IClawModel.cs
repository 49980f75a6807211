/// <summary>
/// How many claw magic tools the player owns.
/// </summary>
public interface IClawModel : IBoosterModel {
}
