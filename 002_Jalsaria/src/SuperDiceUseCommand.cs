/*
 * Applies the super dice to a hit box. First the matrix updater rewrites the numbers in the hit
 * row. Then the command collects the boxes that qualified and packs the side, those boxes, the new
 * number and the hit column into a parameter object for the visual step.
 */
using System.Collections.Generic;
using strange.extensions.injector.api;

public class SuperDiceUseCommand : CommonMTUseCommand<SuperDiceMediator, ISuperDiceModel> {
	private List<int> boxesToChange = new List<int>();
	private int newNumberOfSide = -1;

	[Inject]
	public ISuperDiceMatrixUpdater superDiceMatrixUpdater { get; set; }
	
	protected override void InitOperations()
	{
		soundOfVisuallyUsage = "SuperDiceUse";
	}
	protected override void ActualExecutionOfPower () {
		superDiceMatrixUpdater.UsePowerInMatrix(matrixNumes, matrixFreeze, matrixBoxes, new MatrixCoordinates(xRow, xCol));
		// This must run after UsePowerInMatrix, because calculateParams reads numbers back from
		// the matrix, which by then are already the new value.
		calculateParams();
        
		SuperDicePowerParam tempPowerParam = new SuperDicePowerParam();
		tempPowerParam.idSideOfUse = matrixNumes.getIDSideFromMatrixRow(xRow);
		tempPowerParam.boxesToChange = boxesToChange;
		tempPowerParam.newNumberOfSide = newNumberOfSide;
		tempPowerParam.boxToHit = xCol;
		
		UseThePowerVisually(tempPowerParam);
    }
	
	private void calculateParams() {
        int lastBoxIndex = matrixBoxes.getBoxesPerSide();
        for (int i = 0; i < lastBoxIndex; ++i)
        {
            if(matrixBoxes.isBoxFull(xRow, i) && !matrixFreeze.isBoxFreezed(xRow, i))
            {
                // After the update every qualifying box holds the same number, so the last one
                // read is the result. It stays -1 when no box is full and unfrozen.
                newNumberOfSide = matrixNumes.getNume(xRow, i).Number;
                boxesToChange.Add(i);
            }
        }
	}
}
