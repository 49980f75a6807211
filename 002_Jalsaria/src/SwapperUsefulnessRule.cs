/*
 * The swapper counts as useful when there are at least four unfrozen numes and at least three of
 * them share a color or a number.
 */
using System.Collections.Generic;

public class SwapperUsefulnessRule : IMTUsefulnessRule, ISwapperUsefulnessRule
{
	public SwapperUsefulnessRule()
	{
	}	

	[Inject]
	public IMatrixUtils matrixUtils { get; set; }

	public bool IsUseful()
	{
		// Frozen numes are excluded before counting, so with six numes of which three are frozen,
		// the count is three and the result is false.
		List<NumeModel> numesOnBoard = matrixUtils.GetAllUnfreezedNumesInBoard();

		return numesOnBoard.Count >= 4 && 
			(matrixUtils.ThereAreAtLeastTheseNumesWithSameColor(numesOnBoard, 3) || 
			 matrixUtils.ThereAreAtLeastTheseNumesWithSameNumber(numesOnBoard, 3));
	}
}
