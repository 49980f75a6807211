/// <summary>
/// Holds the move limit that the by-these-moves checker compares against.
/// </summary>
public class ByTheseMovesModel : IByThanTheseMovesModel {
	private int targetMoves;

	public void setTargetMoves(int targetMoves){
		this.targetMoves = targetMoves;
	}

	public int getTargetMoves(){
		return targetMoves;
	}
}
