/*
 * When a nume is moved out of its place, its starting box is cleared only if the nume was on the
 * board. That empties the box record and deletes the nume's model; numes in any other state leave
 * both matrices untouched.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class NumeMovedFromBoardToAddElemsCommand : Command {
    [Inject]
    public MovingNumeTO movingNumeTO { get; set; }

    [Inject]
    public IMatrixBoxes matrixBoxes { get; set; }

    [Inject]
    public IMatrixNumes matrixNumes { get; set; }

    public override void Execute() {
        emptyBoxIfNumeComesFromMatrix();
    }

    private void emptyBoxIfNumeComesFromMatrix() {
        var numeBehaviorState = movingNumeTO.StartingFullNumeMediator.fullNumeView.numeBehaviorState;
        if (numeBehaviorState == NumeMovingStates.ON_BOARD) {
            var idBox =
                GONamesBijector.getIDBoxFromBoxGOName(movingNumeTO.StartingGO.name);
            // The value from getMatrixRowFromIDBox goes first and the one from
            // getMatrixColumnFromIDBox second, in that order, to both unfillBox and deleteNume, so
            // both matrices clear the same cell.
            var numeColumn = matrixBoxes.getMatrixRowFromIDBox(idBox);
            var numeRow = matrixBoxes.getMatrixColumnFromIDBox(idBox);
            //ho cancellato il suo GO 
            matrixBoxes.unfillBox(numeColumn, numeRow);

            //ho cancellato il suo NumeModel
            matrixNumes.deleteNume(numeColumn, numeRow);
        }
    }
}
