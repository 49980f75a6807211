/// <summary>
/// How the level draws its numbers.
/// </summary>
public enum NumberGenerationMode {
	DEFAULT
}
