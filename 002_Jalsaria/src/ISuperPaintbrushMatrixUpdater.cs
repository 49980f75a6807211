/// <summary>
/// Applies the super paintbrush's power to the numes, freeze and boxes matrices at one hit
/// coordinate.
/// </summary>
public interface ISuperPaintbrushMatrixUpdater {
	void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, MatrixCoordinates coordToHit);
}
