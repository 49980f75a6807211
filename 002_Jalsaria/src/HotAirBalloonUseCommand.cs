/*
 * Applies a hot air balloon: it clears row xRow through the matrix updater, which reports the
 * cleared box ids. It then sends the side of that row, those ids and the hit column xCol to the
 * visual step in a HotAirBalloonPowerParam.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

public class HotAirBalloonUseCommand : CommonMTUseCommand<HotAirBalloonMediator, IHotAirBalloonModel>
{
    [Inject]
    public IHotAirBalloonMatrixUpdater hotAirBalloonMatrixUpdater{
		get;
		set;
	}

    protected override void InitOperations()
    {
        soundOfVisuallyUsage = "HotAirBalloonUse";
    }

    protected override void ActualExecutionOfPower()
    {
		hotAirBalloonMatrixUpdater.UsePowerInMatrix(matrixNumes, matrixFreeze, matrixBoxes, xRow, out List<IDBoxes> idBoxesOfUsage);
		
        HotAirBalloonPowerParam hotAirBalloonPowerParam = new HotAirBalloonPowerParam();
        hotAirBalloonPowerParam.idSideOfUse = matrixNumes.getIDSideFromMatrixRow(xRow);
        hotAirBalloonPowerParam.idBoxesOfUse = idBoxesOfUsage;
        hotAirBalloonPowerParam.boxToHit = xCol;
        
        UseThePowerVisually(hotAirBalloonPowerParam);
	}
}
