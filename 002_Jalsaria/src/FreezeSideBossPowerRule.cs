/*
 * Rules for the boss power that freezes a whole side (matrix row) for 1 unit. GetValidBoxesToHit
 * looks for sides that still hold at least one empty, unfrozen box. If exactly one side does,
 * every target in that row is removed from the result. If none or several sides do, the targets
 * come back unchanged.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class FreezeSideBossPowerRule : IFreezeSideBossPowerRule {

    [Inject] public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
    [Inject] public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }

    public IDBoxes[] GetValidBoxesToHit(IDBoxes[] targetBoxeses) {
        
        List<IDBoxes> toReturn = new List<IDBoxes>(targetBoxeses);
        
        if (ThereIsOnlyOneSideWithAnEmptyPlace(out int sideWithAnEmptyPlace)) {
            RemoveBoxesThatHaveThisRow(toReturn, sideWithAnEmptyPlace);
        }
             
        return toReturn.ToArray();
    }

    public bool CanHitBoxWithoutBenefit(IDBoxes boxId) {
        return true;
    }

    public void HitBox(IDBoxes boxId) {
        // The row comes from the box ID, so any box in a side freezes that entire side.
        int matrixRow = matrixFreezeSimulation.getMatrixRowFromIDBox(boxId);
        const int unitsTurnsToFreeze = 1;
        matrixFreezeSimulation.freezeSide(matrixRow, unitsTurnsToFreeze);
    }
    
    private bool ThereIsOnlyOneSideWithAnEmptyPlace(out int side) {
        side = 0;
        int	     countOfSidesWithEmptyBoxes = 0;
        
        int numberOfSides = matrixBoxesSimulation.getNumberOfSides();
        int boxesPerSide = matrixBoxesSimulation.getBoxesPerSide();
        
        
        // The outer loop stops when the count passes 1, since a second side already makes the
        // answer false.
        for (int curSideRow = 0; curSideRow < numberOfSides && countOfSidesWithEmptyBoxes <= 1; curSideRow++) {
            
            bool sideHasAtLeastOneFreeBox = false;
            
            // The inner loop exits as soon as a free box is seen. Without that exit, the flag
            // would be overwritten by later boxes in the same side, so a free box followed by a
            // full one would be missed.
            for (int curBoxIndexInSide = 0; curBoxIndexInSide < boxesPerSide && !sideHasAtLeastOneFreeBox && countOfSidesWithEmptyBoxes <= 1; curBoxIndexInSide++) {
                
                bool boxHasNumber = matrixBoxesSimulation.isBoxFull(curSideRow, curBoxIndexInSide); 
                bool boxFreezed = matrixFreezeSimulation.isBoxFreezed(curSideRow, curBoxIndexInSide);

                bool cannotFreezeThisBox = boxHasNumber || boxFreezed;
                
                sideHasAtLeastOneFreeBox = !cannotFreezeThisBox;
            }

            if (sideHasAtLeastOneFreeBox) {
                side = curSideRow;
                countOfSidesWithEmptyBoxes++;
            }
        }
        
        return countOfSidesWithEmptyBoxes == 1;
    }
    
    /// <summary>
    /// Removes in place from the list passed in.
    /// </summary>
    private void RemoveBoxesThatHaveThisRow(List<IDBoxes> boxes, int rowOfBoxesToRemove) {
        
        int curIndex = 0;

        // The index advances only when nothing is removed, since RemoveAt shifts the later items
        // down. Example: [A(r0), B(r1), C(r1)] with row 1 keeps A at index 0, removes B at index
        // 1, then removes C, which has moved to index 1, leaving [A].
        while (curIndex < boxes.Count) {
            
            MatrixCoordinates curMatrixCoordinate = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxes[curIndex]);

            if (curMatrixCoordinate.Row == rowOfBoxesToRemove) {
                boxes.RemoveAt(curIndex);
            }
            else {
                curIndex++;
            }
        }
    }
    
}
