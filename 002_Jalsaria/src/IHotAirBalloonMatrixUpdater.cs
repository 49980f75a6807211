/*
 * Applies a power to one side of the nume, freeze and box matrices.
 */
using System.Collections.Generic;

public interface IHotAirBalloonMatrixUpdater {

    void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int sideToHit);
    /// <summary>
    /// This overload also reports the boxes left unfilled through the out list, which every
    /// implementation must assign.
    /// </summary>
    void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int sideToHit, out List<IDBoxes> unfilledBoxes);
}
