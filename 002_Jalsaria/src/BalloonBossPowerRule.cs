/*
 * Rules for the boss balloon power. The valid targets come from GPMatrixUtil, which filters them
 * against freeze and box state. A hit empties the box by deleting its nume and unfilling it at the
 * same coordinates, so nume and box state stay in step.
 */
using strange.extensions.signal.impl;

public class BalloonBossPowerRule : IBalloonBossPowerRule {

    [Inject] public IMatrixNumesSimulation matrixNumesSimulation { get; set; }
    [Inject] public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
    [Inject] public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }


    public IDBoxes[] GetValidBoxesToHit(IDBoxes[] targetBoxeses) {
        return GPMatrixUtil.GetUnfreezedFullBoxes(matrixFreezeSimulation, matrixBoxesSimulation, targetBoxeses);
    }

    public bool CanHitBoxWithoutBenefit(IDBoxes boxId) {
        return true;
    }

    public void HitBox(IDBoxes boxId) {
        MatrixCoordinates mtc = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxId);
        matrixNumesSimulation.deleteNume(mtc);
        matrixBoxesSimulation.unfillBox(mtc);
    }
    
}
