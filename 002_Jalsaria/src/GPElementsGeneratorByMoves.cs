using ObreMex.Utils.Math;

/// <summary>
/// Spawns a magic tool every so many moves, numes in between. At Initialize the lower bound of the
/// gap is drawn in InfMin..InfMax and the upper bound in SupMin..SupMax; each gap is then drawn
/// between them. When the gap is reached but no tool can spawn, a nume comes and the tool is tried
/// again at the next move.
/// </summary>
public class GPElementsGeneratorByMoves : IGPElementsGeneratorByMoves
{
	[Inject]
	public IGPElementsGeneratorSettingsManager gpElementsGeneratorSettingsManager { get; set; }

	[Inject]
	public IMagicToolsGenerator magicToolsGenerator { get; set; }

	[Inject]
	public INumeGenerator numeGenerator { get; set; }

	private IntInterval movesBetweenMTs;
	private int movesToNextMT;
	private int movesSinceLastMT;

	public void Initialize()
	{
		GeneratorByMovesMetaParams metaParams = this.gpElementsGeneratorSettingsManager.GetByMovesMetaParams();
		int inf = new IntInterval(metaParams.InfMin, metaParams.InfMax).GetRandomPoint();
		int sup = new IntInterval(metaParams.SupMin, metaParams.SupMax).GetRandomPoint();
		this.movesBetweenMTs = new IntInterval(inf, sup);
		this.movesToNextMT = this.movesBetweenMTs.GetRandomPoint();
		this.movesSinceLastMT = 0;
	}

	public void GenerateNextElement()
	{
		this.movesSinceLastMT++;

		if (this.movesSinceLastMT >= this.movesToNextMT && this.magicToolsGenerator.TryGenerate())
		{
			this.movesSinceLastMT = 0;
			this.movesToNextMT = this.movesBetweenMTs.GetRandomPoint();
		}
		else
		{
			this.numeGenerator.GenerateNextNume();
		}
	}
}
