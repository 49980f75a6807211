/// <summary>
/// At each move a magic tool comes with the level's global rate, when the generator triggers
/// allow it and a tool can spawn; otherwise a nume. With LastNumeHigherChance the nume carries the
/// last (highest) number of the tape with chance LastNumeChance, else the tape's next number.
/// </summary>
public class GPElementsGeneratorByRate : IGPElementsGeneratorByRate
{
	[Inject]
	public IGPElementsGeneratorSettingsManager gpElementsGeneratorSettingsManager { get; set; }

	[Inject]
	public IGeneratorTriggersManager generatorTriggersManager { get; set; }

	[Inject]
	public IMagicToolsGenerator magicToolsGenerator { get; set; }

	[Inject]
	public INumeGenerator numeGenerator { get; set; }

	[Inject]
	public INumbaGenerator numbaGenerator { get; set; }

	[Inject]
	public IColorGenerator colorGenerator { get; set; }

	[Inject]
	public NextNumeGeneratedDCDSignal nextNumeGeneratedDCDSignal { get; set; }

	private GeneratorByRateParameters byRateParameters;

	public void Initialize()
	{
		this.byRateParameters = this.gpElementsGeneratorSettingsManager.GetMTGeneratorByRateParam();
	}

	public void GenerateNextElement()
	{
		bool isMTGenerated = this.generatorTriggersManager.Check()
			&& UnityEngine.Random.value < this.byRateParameters.MtsGlobalSpawnRate
			&& this.magicToolsGenerator.TryGenerate();

		if (!isMTGenerated)
		{
			this.GenerateNume();
		}
	}

	private void GenerateNume()
	{
		if (this.byRateParameters.LastNumeHigherChance && UnityEngine.Random.value < this.byRateParameters.LastNumeChance)
		{
			// The tape is not moved: the last number is an extra draw.
			this.nextNumeGeneratedDCDSignal.Dispatch(new NumeModel(this.colorGenerator.getNextColor(), this.numbaGenerator.getMaxNumberInGenerator()));
		}
		else
		{
			this.numeGenerator.GenerateNextNume();
		}
	}
}
