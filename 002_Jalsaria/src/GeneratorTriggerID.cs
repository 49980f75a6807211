/// <summary>
/// Single-value enum; NumesOnBoard is its only member, with ordinal 0.
/// </summary>
public enum GeneratorTriggerID{
	NumesOnBoard
}
