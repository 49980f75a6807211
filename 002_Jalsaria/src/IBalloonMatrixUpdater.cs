/// <summary>
/// Applies a power to the nume and box matrices at one target coordinate.
/// </summary>
public interface IBalloonMatrixUpdater {

    void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixBoxes matrixBoxes, MatrixCoordinates  coordToHit) ;

}
