/// <summary>
/// Three generator modes: by moves, by rate, or by static list.
/// </summary>
public enum GeneratorType{
	BY_MOVES, BY_RATE, BY_STATIC_LIST
}
