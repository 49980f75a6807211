/// <summary>
/// Parameters of the by-rate generator: the chance that the next element is a magic tool, and an
/// optional higher chance for the last nume.
/// </summary>
public class GeneratorByRateParameters
{
	public float MtsGlobalSpawnRate { get; set; }
	public bool LastNumeHigherChance { get; set; }
	public float LastNumeChance { get; set; }
}
