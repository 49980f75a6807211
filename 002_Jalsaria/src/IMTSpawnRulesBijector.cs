/// <summary>
/// Maps a magic tool id to its spawn rule.
/// </summary>
public interface IMTSpawnRulesBijector {

	IMTSpawnRule GetSpawnRule (IDMagicTools idMt);

}
