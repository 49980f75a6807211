/// <summary>
/// Clears one cell of the board: it deletes the nume there, then marks its box unfilled.
/// </summary>
public class BalloonMatrixUpdater : IBalloonMatrixUpdater
{
	public void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixBoxes matrixBoxes, MatrixCoordinates coordToHit)
	{
        matrixNumes.deleteNume(coordToHit);
		matrixBoxes.unfillBox (coordToHit);
	}
}
