/// <summary>
/// How many super paintbrush magic tools the player owns.
/// </summary>
public interface ISuperPaintbrushModel : IBoosterModel {
}
