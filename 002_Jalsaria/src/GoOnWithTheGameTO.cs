/// <summary>
/// Mutable carrier of a move's origin and of whether the player's moves decrease this turn; the
/// one-argument constructor sets that flag to true, and
/// UpdateOverallGPStateBeforeTurnConseqsCommand may clear it.
/// </summary>
public class GoOnWithTheGameTO
{
	private MoveOrigin moveOrigin;
	private bool decreaseMovesForPInThisTurn;

	public GoOnWithTheGameTO (MoveOrigin lastMoveOrigin)
	{
		moveOrigin = lastMoveOrigin;
		decreaseMovesForPInThisTurn = true;
	}

	public GoOnWithTheGameTO (MoveOrigin lastMoveOrigin, bool decreaseMovesForP)
	{
		moveOrigin = lastMoveOrigin;
		decreaseMovesForPInThisTurn = decreaseMovesForP;
	}

	public MoveOrigin MoveOrigin {
		get{ return this.moveOrigin;}
		set{ this.moveOrigin = value;}
	}

	public bool DecreaseMovesForPInThisTurn {
		get{ return this.decreaseMovesForPInThisTurn;}
		set{ this.decreaseMovesForPInThisTurn = value;}
	}
}
