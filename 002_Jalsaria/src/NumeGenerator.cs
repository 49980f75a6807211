/// <summary>
/// Builds each nume from the colour generator's next colour and the number generator's next number.
/// GenerateNextNume also dispatches the nume on NextNumeGeneratedDCDSignal, while the other method
/// only returns it.
/// </summary>
public class NumeGenerator : INumeGenerator
{
	[Inject]
	public IColorGenerator colorGenerator { get; set; }

	[Inject]
	public INumbaGenerator numbaGenerator { get; set; }

	[Inject]
	public NextNumeGeneratedDCDSignal nextNumeGeneratedDCDSignal { get; set; }

	public void GenerateNextNume()
	{
		nextNumeGeneratedDCDSignal.Dispatch(GenerateNextNumeButDontTellTheWorld());
	}

	public NumeModel GenerateNextNumeButDontTellTheWorld()
	{
		return new NumeModel(colorGenerator.getNextColor(), numbaGenerator.getNextNumber());
	}
}
