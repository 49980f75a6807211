/// <summary>
/// A rule telling whether a magic tool can spawn.
/// </summary>
public interface IMTSpawnRule {

	bool IsSpawnable();



}
