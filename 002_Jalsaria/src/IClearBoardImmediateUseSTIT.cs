/// <summary>
/// Shop item: clears the board at once.
/// </summary>
public interface IClearBoardImmediateUseSTIT : ISTIT {
}
