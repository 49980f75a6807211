/// <summary>
/// Shop item: clears the board and gives extra time.
/// </summary>
public interface IClearBoardPlusExtraTimeBoosterSTIT : ISTIT {
}
