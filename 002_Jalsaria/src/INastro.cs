/// <summary>
/// The number tape of a level: the sequence with its pivot, as INastroNumber describes it.
/// </summary>
public interface INastro : INastroNumber {
}
