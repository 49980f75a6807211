/// <summary>
/// Freeze durations, in moves, that the two freeze tools add.
/// </summary>
public class FreezeMoves
{

	public const int FREEZE_ONE_NUME_MOVES = 3;	
	public const int FREEZE_SIDE_MOVES = 1;	

	public FreezeMoves ()
	{
	}
}
