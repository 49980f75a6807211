/// <summary>
/// Makes the next nume from the next colour and the next number.
/// </summary>
public interface INumeGenerator {
	/// <summary>
	/// Makes the next nume and sends it to the gate.
	/// </summary>
	void GenerateNextNume();
	/// <summary>
	/// Makes the next nume without sending it anywhere.
	/// </summary>
	NumeModel GenerateNextNumeButDontTellTheWorld();
}
