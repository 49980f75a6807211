/// <summary>
/// How many boomerang magic tools the player owns.
/// </summary>
public interface IBoomerangModel : IBoosterModel {
}
