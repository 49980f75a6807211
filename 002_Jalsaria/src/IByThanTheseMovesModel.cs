/// <summary>
/// Stores and returns a target number of moves.
/// </summary>
public interface IByThanTheseMovesModel  {

    void setTargetMoves(int targetMoves);
    int getTargetMoves();
    
}
