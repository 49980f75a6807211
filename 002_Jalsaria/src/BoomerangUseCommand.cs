/*
 * Runs a boomerang use on top of the base command. This class sets the use sound, clears the hit
 * column and passes the cleared boxes, hit side and hit box on for display.
 */
using System.Collections.Generic;

public class BoomerangUseCommand : CommonMTUseCommand<BoomerangMediator, IBoomerangModel>
{
	[Inject]
	public IBoomerangMatrixUpdater boomerangMatrixUpdater { get; set; }

	protected override void InitOperations()
	{
		soundOfVisuallyUsage = "BoomerangUse";
	}

	protected override void ActualExecutionOfPower()
	{
		List<IDBoxes> boxesToUpdate;
		// Clearing starts at row xRow and wraps around, so boxesToUpdate begins with the hit row.
		boomerangMatrixUpdater.UsePowerInMatrix(matrixNumes, matrixFreeze, matrixBoxes, xCol, xRow, out boxesToUpdate);
		BoomerangPowerParam boomerangPowerParam = new BoomerangPowerParam();
		boomerangPowerParam.boxToEmpty = boxesToUpdate;
		boomerangPowerParam.idSideOfUse = matrixNumes.getIDSideFromMatrixRow(xRow);
		boomerangPowerParam.idBoxOfUse = matrixNumes.getIDBoxFromMatrixCoordinates(xRow, xCol);
		UseThePowerVisually(boomerangPowerParam);
	}
}
