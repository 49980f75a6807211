/// <summary>
/// Boomerang spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IBoomerangSpawnRule : IMTSpawnRule {}
