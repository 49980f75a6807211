/// <summary>
/// Balloon spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IBalloonSpawnRule : IMTSpawnRule {}
