using strange.extensions.injector.api;

// principio di singola responsabilita', v: use command
public class SuperPaintbrushMatrixUpdater : ISuperPaintbrushMatrixUpdater
{
	public SuperPaintbrushMatrixUpdater()
	{		
	}

	/// <summary>
	/// Every full, unfrozen box in the hit row takes the colour of the hit tile. Frozen and empty
	/// boxes keep theirs.
	/// </summary>
	public void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, MatrixCoordinates coordToHit)
	{
		GameColors newSideColor = matrixNumes.getNume(coordToHit).Color;

        	for (int i = 0, boxesPerSide = matrixNumes.getBoxesPerSide(); i < boxesPerSide; i++)
        	{
			// la matrice x ora e' usata per Nume, la y per Box
			if (matrixBoxes.isBoxFull(coordToHit.Row, i) && !matrixFreeze.isBoxFreezed(coordToHit.Row, i))
			{
				matrixNumes.getNume(coordToHit.Row, i).Color = newSideColor;
			}
        	}
	}
}
