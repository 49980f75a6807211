/// <summary>
/// How many paintbrush magic tools the player owns.
/// </summary>
public interface IPaintbrushModel : IBoosterModel {
}
