/*
 * Rules for the boss power that freezes a single box. HitBox freezes the chosen box for 3 units.
 * GetValidBoxesToHit scans the whole matrix for boxes that are empty and not frozen. When exactly
 * one such box exists, it removes that box from the targets, so it cannot be frozen.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
public class FreezeOneNumeBossPowerRule : IFreezeOneNumeBossPowerRule {

    [Inject] public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
    [Inject] public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }

    public IDBoxes[] GetValidBoxesToHit(IDBoxes[] targetBoxeses) {
        List<IDBoxes> toReturn = new List<IDBoxes>(targetBoxeses);

        if (ThereIsOnlyOneBoxableBox(out IDBoxes onlyOneUsableBox)) {
            // RemoveAll also drops duplicates of that ID if targetBoxeses lists it more than once.
            toReturn.RemoveAll(idBox => idBox == onlyOneUsableBox);
        }
        
        return toReturn.ToArray();
    } 

    public bool CanHitBoxWithoutBenefit(IDBoxes boxId) {
        return true;
    }

    public void HitBox(IDBoxes boxId) {
        int unitsTurnsToFreeze = 3;
        // Coordinates are resolved through the freeze simulation, and the box is frozen for 3
        // units.
        matrixFreezeSimulation.freezeBox(matrixFreezeSimulation.GetMatrixCoordinatesFromIDBox(boxId), unitsTurnsToFreeze, true);
    }

    private bool ThereIsOnlyOneBoxableBox(out IDBoxes onlyOneUsableBox) {
        // An out parameter must be assigned on every path; the caller reads it only when the
        // method returns true.
        onlyOneUsableBox = 0;
        
        int countOfUsableBoxes = 0;
        
        int numberOfSides = matrixBoxesSimulation.getNumberOfSides();
        int boxesPerSide = matrixBoxesSimulation.getBoxesPerSide();

        
        // Both loops stop once a second usable box is found, because two are already enough to
        // rule out "only one". For example, empty unfrozen boxes at (0,1) and (2,3) stop the scan
        // at (2,3) and return false.
        for (int curSideRow = 0; curSideRow < numberOfSides && countOfUsableBoxes <= 1; curSideRow++) {

            for (int curBoxIndexInSide = 0; curBoxIndexInSide < boxesPerSide && countOfUsableBoxes <= 1; curBoxIndexInSide++) {
                
                bool boxHasNumber = matrixBoxesSimulation.isBoxFull(curSideRow, curBoxIndexInSide); 
                bool boxFreezed = matrixFreezeSimulation.isBoxFreezed(curSideRow, curBoxIndexInSide);

                bool cannotFreezeThisBox = boxHasNumber || boxFreezed;
                
                if (!cannotFreezeThisBox) {
                    IDBoxes curIdBox = matrixBoxesSimulation.getIDBoxFromMatrixCoordinates(curSideRow, curBoxIndexInSide);
                    onlyOneUsableBox = curIdBox;
                    countOfUsableBoxes++;
                }
            }
        }
        
        return countOfUsableBoxes == 1;
    }
}
