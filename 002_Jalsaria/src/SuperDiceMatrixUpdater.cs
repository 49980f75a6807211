/// <summary>
/// Gives every full, unfrozen box in the hit row the number of the nume at the hit coordinates.
/// Empty and frozen boxes keep their values.
/// </summary>
public class SuperDiceMatrixUpdater : ISuperDiceMatrixUpdater
{
    public void UsePowerInMatrix(IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, MatrixCoordinates coordToHit)
    {
        // The number is read once before the loop, so writing it back into the hit box itself
        // changes nothing.
        int newNumOfSide = matrixNumes.getNume(coordToHit).Number;
        int lastBoxIndex = matrixNumes.getBoxesPerSide();
        for (int i = 0; i < lastBoxIndex; ++i)
        {
            if(matrixBoxes.isBoxFull(coordToHit.Row, i) && !matrixFreeze.isBoxFreezed(coordToHit.Row, i))
            {
                matrixNumes.getNume(coordToHit.Row, i).Number =  newNumOfSide;
            }
        }
    }
}
