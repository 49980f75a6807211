/// <summary>
/// A magic tool enabled in a level with its spawn rate.
/// </summary>
public class MagicToolsSpawnRate
{
	public MagicToolsSpawnRate(IDMagicTools magicTools, float spawnRate)
	{
		MagicTools = magicTools;
		SpawnRate = spawnRate;
	}

	public IDMagicTools MagicTools { get; private set; }
	public float SpawnRate { get; private set; }
}
