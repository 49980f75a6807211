/*
 * Clears a matrix column for the boomerang. Each full, unfrozen box in column colToHit loses its
 * number and is marked unfilled, while frozen or empty boxes stay as they are. The second overload
 * also reports which boxes it cleared.
 */
using System.Collections.Generic;

public class BoomerangMatrixUpdater : IBoomerangMatrixUpdater
{
	public void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int colToHit)
	{
		int numberOfSides = matrixNumes.getNumberOfSides();
		for (int i = 0; i < numberOfSides; i++)
		{
			if (matrixBoxes.isBoxFull(i, colToHit) && !matrixFreeze.isBoxFreezed(i, colToHit))
			{
				matrixNumes.deleteNume(i, colToHit);
				matrixBoxes.unfillBox(i, colToHit);
			}
		}
	}

	public void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int colToHit, int xRow, out List<IDBoxes> unfilledBoxes)
	{
		unfilledBoxes = new List<IDBoxes>();
		int numberOfSides = matrixNumes.getNumberOfSides();
		for (int i = 0; i < numberOfSides; i++)
		{
			// Starts at xRow and wraps around, so the report begins at the hit row; for example, 3
			// rows with xRow 2 visits rows 2, 0, 1.
			int num = (i + xRow) % numberOfSides;
			if (matrixBoxes.isBoxFull(num, colToHit) && !matrixFreeze.isBoxFreezed(num, colToHit))
			{
				matrixNumes.deleteNume(num, colToHit);
				matrixBoxes.unfillBox(num, colToHit);
				unfilledBoxes.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(num, colToHit));
			}
		}
	}
}
