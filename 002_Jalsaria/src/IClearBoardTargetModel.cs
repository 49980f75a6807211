/// <summary>
/// A target holding a needed clear-board count, decreased one at a time and checked for being
/// reached.
/// </summary>
public interface IClearBoardTargetModel : IGameTargetModel {

    void SetNumberOfClearBoardNeeded (int numberOfClearBoard);
    void DecreaseClearBoardNeeded ();
    bool AreClearBoarNeededReached();
}
