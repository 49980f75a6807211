/*
 * Applies a balloon to the board: it clears the cell at (xRow, xCol) in the matrices, then packs
 * that cell's box id into a BalloonPowerParam for the visual step. The base command supplies the
 * matrices and the coordinates.
 */
using strange.extensions.command.impl;


public class BalloonUseCommand : CommonMTUseCommand<BalloonMediator, IBalloonModel>
{
    [Inject]
    public IBalloonMatrixUpdater balloonMatrixUpdater{
		get;
		set;
	}
	
	protected override void InitOperations()
	{
		soundOfVisuallyUsage = "BalloonUse";
	}
	
    protected override void ActualExecutionOfPower()
    {
		balloonMatrixUpdater.UsePowerInMatrix(matrixNumes, matrixBoxes, new MatrixCoordinates(xRow, xCol));

        BalloonPowerParam balloonPowerParam = new BalloonPowerParam ();
        balloonPowerParam.idBoxOfUse = matrixNumes.getIDBoxFromMatrixCoordinates(new MatrixCoordinates(xRow, xCol));
        UseThePowerVisually (balloonPowerParam);
	}
}
