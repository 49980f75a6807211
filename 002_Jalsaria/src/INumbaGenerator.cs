/// <summary>
/// Draws the numbers of new numes from the level's number tape (nastro).
/// </summary>
public interface INumbaGenerator {
	void SetGeneratioMode(NumberGenerationMode numberGenerationMode);
	void initializeNastro(int[] sequence);
	INastro getNastro();
	void setNastro(INastro nastro);
	int[] getCurrentNumbersPlayed();
	int getMaxNumberInGenerator();
	int getNextNumber();
	/// <summary>
	/// The number getNextNumber would give, without moving the tape.
	/// </summary>
	int simulateGetNextNumberOnlyOnce();
}
