/// <summary>
/// Shop item: extra moves.
/// </summary>
public interface IExtraMovesBoosterSTIT : ISTIT {
}
