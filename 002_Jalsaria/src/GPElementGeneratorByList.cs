/// <summary>
/// Spawns the level's list in order, each nume or magic tool as written, then hands every
/// following request to the after-list generator.
/// </summary>
public class GPElementGeneratorByList : IGPElementGeneratorByList
{
	[Inject]
	public IGPElementsGeneratorSettingsManager gpElementsGeneratorSettingsManager { get; set; }

	[Inject]
	public NextNumeGeneratedDCDSignal nextNumeGeneratedDCDSignal { get; set; }

	[Inject]
	public MagicToolGeneratedDCDSignal magicToolGeneratedDcdSignal { get; set; }

	private SpawnableElement[] spawnableElements;
	private int nextElementIndex;

	public void Initialize()
	{
		this.spawnableElements = this.gpElementsGeneratorSettingsManager.GetSpawnableElementsToGenerate();
		this.nextElementIndex = 0;
		this.gpElementsGeneratorSettingsManager.GetAfterListGenerator().Initialize();
	}

	public void GenerateNextElement()
	{
		if (this.nextElementIndex < this.spawnableElements.Length)
		{
			SpawnableElement element = this.spawnableElements[this.nextElementIndex];
			this.nextElementIndex++;

			if (element.IsMagicTool)
			{
				this.magicToolGeneratedDcdSignal.Dispatch(element.MagicTool);
			}
			else
			{
				// A copy, so changes to the nume in play never reach the list.
				this.nextNumeGeneratedDCDSignal.Dispatch(new NumeModel(element.Nume));
			}
		}
		else
		{
			this.gpElementsGeneratorSettingsManager.GetAfterListGenerator().GenerateNextElement();
		}
	}
}
