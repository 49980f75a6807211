/*
 * Moves a nume from one board box to another. Strange runs Postor after injection and before
 * Execute. It resolves the arriving box and builds the continuation object from the MoveOrigin the
 * hub command already set. On success, the nume's model is written into the arriving cell, the
 * view animates there, the starting cell is cleared, and the game continues with the current
 * move-decrement policy. If the target is rejected, the nume returns to its box.
 */
using strange.extensions.command.impl;
using UnityEngine;


public class NumeWannaBeMovedCommand : Command
{

    private GameObject   startingBox;
    private GameObject   arrivingBox;

    private IDBoxes idBox;
    private int xRow, xColumn;

    private NumeModel numeModelToMove;

    private GoOnWithTheGameTO goOnWithTheGameTO;


    [Inject]
    public MovingNumeTO movingNumeTO{get;set;}

    [Inject]
    public IMatrixBoxes matrixBoxes{get;set;}
    [Inject]
    public IMatrixNumes matrixNumes{get;set;}
    [Inject]
    public IBoxableChecker BoxableChecker{get;set;}

    [Inject]
    public IGameState gameState { get; set; }
    [Inject]
    public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

    [PostConstruct]
    public void Postor()
    {
        initMatrixBoxesInfo();
        goOnWithTheGameTO = new GoOnWithTheGameTO(movingNumeTO.MoveOrigin);
    }

    public override void Execute()
    {
        initMatrixBoxesInfo();
        if (BoxableChecker.isNumeBoxable(idBox))
        {
            moveTheNumeInTheMatrix();

            // Animates toward the arriving box even though the starting box is cleared afterwards;
            // the matrices alone decide occupancy.
            movingNumeTO.StartingFullNumeMediator.transferTheNumeVisually(arrivingBox.transform);

            unFillStartingBox();
            exitOperations();
        }
        else
        {
           movingNumeTO.StartingFullNumeMediator.numeNOTTranferedSTMSignal.Dispatch();
        }

    }
    private void initMatrixBoxesInfo()
    {
        arrivingBox = movingNumeTO.ArrivingGO;
        idBox       = GONamesBijector.getIDBoxFromBoxGOName(arrivingBox.name);
        xRow        = matrixBoxes.getMatrixRowFromIDBox(idBox);
        xColumn     = matrixBoxes.getMatrixColumnFromIDBox(idBox);
    }

    private void moveTheNumeInTheMatrix()
    {
        numeModelToMove = movingNumeTO.StartingFullNumeMediator.getNumeModelInfo();
        matrixBoxes.fillBox(xRow, xColumn);
        matrixNumes.insertNume(numeModelToMove, xRow, xColumn);
    }

    private void unFillStartingBox()
    {
        startingBox = movingNumeTO.StartingGO;
        // These locals shadow the arriving-box fields, so the starting cell is cleared without
        // overwriting xRow and xColumn.
        IDBoxes idBox = GONamesBijector.getIDBoxFromBoxGOName(startingBox.name);
        int xRow    = matrixBoxes.getMatrixRowFromIDBox(idBox);
        int xColumn = matrixBoxes.getMatrixColumnFromIDBox(idBox);
	matrixBoxes.unfillBox(xRow, xColumn);
	matrixNumes.deleteNume(xRow,xColumn);

    }

    private void exitOperations()
    {
        // The policy is read before resetPolicy, so this move uses the current decrement and the
        // next move starts from the reset one.
        goOnWithTheGameTO.DecreaseMovesForPInThisTurn = gameState.getMoveDecrementPolicy();
        gameState.resetPolicy();
        goOnWithTheGameSignal.Dispatch(goOnWithTheGameTO);
    }
}
