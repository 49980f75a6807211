/// <summary>
/// Keeps the level's generator choice and its parameters: by moves, by rate, or a fixed list
/// followed by one of the two. Each setter replaces the previous choice.
/// </summary>
public class GPElementsGeneratorSettingsManager : IGPElementsGeneratorSettingsManager
{
	[Inject]
	public IGPElementsGeneratorByMoves gpElementsGeneratorByMoves { get; set; }

	[Inject]
	public IGPElementsGeneratorByRate gpElementsGeneratorByRate { get; set; }

	[Inject]
	public IGPElementGeneratorByList gpElementGeneratorByList { get; set; }

	/// <summary>
	/// The generator the level runs; it stays null until a setter is called, so InitializeGenerator
	/// before any setter throws NullReferenceException.
	/// </summary>
	private IGPElementsGenerator gpElementsGenerator;
	/// <summary>
	/// Where the list generator turns once its list runs out; the plain setters point it at the
	/// same generator they choose.
	/// </summary>
	private IGPElementsGenerator afterListGenerator;
	private GeneratorByMovesMetaParams byMovesMetaParams;
	private GeneratorByRateParameters byRateParameters;
	/// <summary>
	/// Empty rather than null, so a list generator set up with nothing to spawn sends its first
	/// request straight to the after-list generator.
	/// </summary>
	private SpawnableElement[] spawnableElements = new SpawnableElement[0];

	#region IGPElementsGeneratorSettings

	public void SetGeneratorByMoves(GeneratorByMovesMetaParams param)
	{
		this.byMovesMetaParams = param;
		// Drops a list left by an earlier list setter.
		this.spawnableElements = new SpawnableElement[0];
		this.afterListGenerator = this.gpElementsGeneratorByMoves;
		this.gpElementsGenerator = this.gpElementsGeneratorByMoves;
	}

	public void SetGeneratorByRate(GeneratorByRateParameters generatorByRateParameters)
	{
		this.byRateParameters = generatorByRateParameters;
		this.spawnableElements = new SpawnableElement[0];
		this.afterListGenerator = this.gpElementsGeneratorByRate;
		this.gpElementsGenerator = this.gpElementsGeneratorByRate;
	}

	public void SetGeneratorByList_AndThenMoves(GeneratorByMovesMetaParams generatorByMovesMetaParams, params SpawnableElement[] spawnableElements)
	{
		// SetGeneratorByMoves clears the list and points both fields at by-moves; the two lines
		// after it restore the list and make the list generator run first, with by-moves
		// following.
		this.SetGeneratorByMoves(generatorByMovesMetaParams);
		this.spawnableElements = spawnableElements;
		this.gpElementsGenerator = this.gpElementGeneratorByList;
	}

	public void SetGeneratorByList_AndThenRate(GeneratorByRateParameters mtsGlobalSpawnRate, params SpawnableElement[] spawnableElements)
	{
		this.SetGeneratorByRate(mtsGlobalSpawnRate);
		this.spawnableElements = spawnableElements;
		this.gpElementsGenerator = this.gpElementGeneratorByList;
	}

	#endregion
	#region IGPElementsGeneratorSettingsManager

	/// <summary>
	/// Kept apart from the setters: the chosen generator reads its parameters from here once they
	/// are all set.
	/// </summary>
	public void InitializeGenerator()
	{
		// For a list generator this also initialises the after-list generator, which its
		// Initialize calls.
		this.gpElementsGenerator.Initialize();
	}

	public IGPElementsGenerator GetGpElementsGenerator()
	{
		return this.gpElementsGenerator;
	}

	public GeneratorByRateParameters GetMTGeneratorByRateParam()
	{
		return this.byRateParameters;
	}

	public GeneratorByMovesMetaParams GetByMovesMetaParams()
	{
		return this.byMovesMetaParams;
	}

	/// <summary>
	/// Hands out the array itself, not a copy.
	/// </summary>
	public SpawnableElement[] GetSpawnableElementsToGenerate()
	{
		return this.spawnableElements;
	}

	public IGPElementsGenerator GetAfterListGenerator()
	{
		return this.afterListGenerator;
	}

	#endregion
}
