/// <summary>
/// Applies the super dice's power to the numes, freeze and boxes matrices at one hit coordinate.
/// </summary>
public interface ISuperDiceMatrixUpdater {
	void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, MatrixCoordinates coordToHit);
}
