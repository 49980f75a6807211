/// <summary>
/// Freeze one nume spawn rule; nothing beyond IMTSpawnRule.
/// </summary>
public interface IFreezeOneNumeSpawnRule : IMTSpawnRule {}
