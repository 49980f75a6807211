/// <summary>
/// Ranges for the by-moves generator: the lower bound of the moves between two magic tools is drawn
/// in InfMin..InfMax, the upper bound in SupMin..SupMax.
/// </summary>
public class GeneratorByMovesMetaParams
{
	public GeneratorByMovesMetaParams()
	{
	}

	public GeneratorByMovesMetaParams(int infMin, int infMax, int supMin, int supMax)
	{
		InfMin = infMin;
		InfMax = infMax;
		SupMin = supMin;
		SupMax = supMax;
	}

	public int InfMin { get; set; }
	public int InfMax { get; set; }
	public int SupMin { get; set; }
	public int SupMax { get; set; }
}
