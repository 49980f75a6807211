/// <summary>
/// Hot air balloon spawn rule; nothing beyond IMTSpawnRule.
/// </summary>
public interface IHotAirBalloonSpawnRule : IMTSpawnRule {}
