using System.Collections.Generic;

/// <summary>
/// The levels after whose first pass the review panel is asked for.
/// </summary>
public static class AskForReviewLevelBij
{
	// Which levels ask for a review is level data that no file of the project holds, so none is
	// listed here.
	public static readonly List<int> askReviewLevelBij = new List<int>();
}
