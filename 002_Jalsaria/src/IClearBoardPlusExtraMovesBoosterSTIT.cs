/// <summary>
/// Shop item: clears the board and gives extra moves.
/// </summary>
public interface IClearBoardPlusExtraMovesBoosterSTIT : ISTIT {
}
