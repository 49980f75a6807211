/// <summary>
/// Reads the next number at the tape's pivot and moves the pivot one step forward; the tape wraps
/// around after its last number. A one-number tape (set during number trip animations) always gives
/// that number.
/// </summary>
public class NumbaGenerator : INumbaGenerator
{
	private INastro nastro = new Nastro();
	private NumberGenerationMode generationMode;

	public void SetGeneratioMode(NumberGenerationMode numberGenerationMode)
	{
		generationMode = numberGenerationMode;
	}

	public void initializeNastro(int[] sequence)
	{
		int[] copy = new int[sequence.Length];
		System.Array.Copy(sequence, copy, sequence.Length);
		setNastro(new Nastro(copy));
	}

	public INastro getNastro()
	{
		return nastro;
	}

	public void setNastro(INastro nastro)
	{
		this.nastro = nastro;
	}

	public int[] getCurrentNumbersPlayed()
	{
		return nastro.getSequence();
	}

	public int getMaxNumberInGenerator()
	{
		return nastro.getMaxNumberInSequence();
	}

	public int getNextNumber()
	{
		int number = nastro.getNumberReferencedByThePivot();
		nastro.avanzaPivot();
		return number;
	}

	public int simulateGetNextNumberOnlyOnce()
	{
		return nastro.getNumberReferencedByThePivot();
	}
}
