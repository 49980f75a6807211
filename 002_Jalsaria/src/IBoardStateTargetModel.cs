/// <summary>
/// A game target that stores and returns the array of board-state parameters to match.
/// </summary>
public interface IBoardStateTargetModel : IGameTargetModel {

    void SetBoardStateTargetParameters(IBoardStateParameter[] boardStateParameters);
	IBoardStateParameter[] GetBoardStateTargetParameters ();
	
}
