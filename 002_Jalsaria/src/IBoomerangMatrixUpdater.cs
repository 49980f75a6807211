/*
 * Applies a power to one column of the nume, freeze and box matrices.
 */
using System.Collections.Generic;

public interface IBoomerangMatrixUpdater {

    void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int colToHit);
    /// <summary>
    /// This overload also takes a row and reports the boxes left unfilled through the out list,
    /// which C# requires every implementation to assign.
    /// </summary>
    void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int colToHit,int xRow, out List<IDBoxes> unfilledBoxes);
	
}
