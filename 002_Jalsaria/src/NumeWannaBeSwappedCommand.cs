/*
 * Swaps two numes between board boxes. Postor resolves the starting and arriving boxes' matrix
 * cells and builds the continuation object before Execute runs. If the magic tool is usable on the
 * target and the two boxes differ, only the nume matrix entries are exchanged. The swap mediator
 * and the dragged nume then animate to the arriving box's transform, swap mode is switched off,
 * and the game continues under the current move-decrement policy. Any rejection returns the
 * dragged nume to its box.
 */
using strange.extensions.command.impl;
using UnityEngine;


public class NumeWannaBeSwappedCommand : Command
{
    private IDBoxes startingIDBox;
    private int startingXRow, startingXCol;

    private IDBoxes arrivingIDBox;

    private int arrivingXRow, arrivingXCol;

    private NumeModel numeModelToMove;

    private NumeModel startingNume;
    private NumeModel arrivingNume;
    
    private GoOnWithTheGameTO goOnWithTheGameTO;

    [Inject]
    public MovingNumeTO movingNumeTO{get;set;}

    [Inject]
    public IMatrixBoxes matrixBoxes{get;set;}
    [Inject]
    public IMatrixNumes matrixNumes{get;set;}
    [Inject]
    public IGameState gameState { get; set; }

    [Inject]
    public SwapModeOffSignal swapModeOffSignal { get; set; }

    [Inject]
    public GoOnWithTheGameSignal goOnWithTheGameSignal{get;set;}

    [Inject]
    public IBoxableChecker boxableChecker { get; set; }

    [PostConstruct]
    public void Postor()
    {
        initMatrixBoxesInfo();
        goOnWithTheGameTO = new GoOnWithTheGameTO(movingNumeTO.MoveOrigin);
    }

    public override void Execute()
    {
        // Checked before the models are read, so a rejected target leaves every field except the
        // box coordinates untouched.
        if (boxableChecker.isMagicToolUsable(arrivingIDBox))
        {
            initNumesModels();
            if (canNumesBeSwapped())
            {
                swapThemInTheMatrix();
                gameState.CurrentSwapMediator.swapVisuallySignal.Dispatch(movingNumeTO.ArrivingGO.transform);
                movingNumeTO.StartingFullNumeMediator.transferTheNumeVisually(movingNumeTO.ArrivingGO.transform);
                swapModeOffSignal.Dispatch();
                exitOperations();
            }
            else
            {
                movingNumeTO.StartingFullNumeMediator.numeNOTTranferedSTMSignal.Dispatch();
            }
        }
        else
        {
            movingNumeTO.StartingFullNumeMediator.numeNOTTranferedSTMSignal.Dispatch();
        }
    }

    private void initMatrixBoxesInfo()
    {
        startingIDBox = GONamesBijector.getIDBoxFromBoxGOName(movingNumeTO.StartingGO.name);
        startingXRow = matrixBoxes.getMatrixRowFromIDBox(startingIDBox);
        startingXCol = matrixBoxes.getMatrixColumnFromIDBox(startingIDBox);

        arrivingIDBox = GONamesBijector.getIDBoxFromBoxGOName(movingNumeTO.ArrivingGO.name);
        arrivingXRow = matrixBoxes.getMatrixRowFromIDBox(arrivingIDBox);
        arrivingXCol = matrixBoxes.getMatrixColumnFromIDBox(arrivingIDBox);
    }

    private void initNumesModels()
    {
        // Both models are captured before the deletes below, which is why the swap can clear both
        // cells without losing either nume.
        startingNume = matrixNumes.getNume(startingXRow, startingXCol);
        arrivingNume = matrixNumes.getNume(arrivingXRow, arrivingXCol);
    }

    private bool canNumesBeSwapped()
    {
        // Dropping on the same box is treated as a failed swap, so the nume is sent back instead
        // of being swapped with itself.
        return !(startingIDBox == arrivingIDBox);
    }

    /// <summary>
    /// matrixBoxes is not touched: both cells were occupied before and stay occupied after the
    /// swap.
    /// </summary>
    private void swapThemInTheMatrix()
    {
        matrixNumes.deleteNume(startingXRow, startingXCol);
        matrixNumes.deleteNume(arrivingXRow, arrivingXCol);

        // Example: starting (0,1) holds A and arriving (2,3) holds B; after the deletes, A is
        // written to (2,3) and B to (0,1).
        matrixNumes.insertNume(startingNume, arrivingXRow, arrivingXCol);
        matrixNumes.insertNume(arrivingNume, startingXRow, startingXCol);
    }

    private void exitOperations()
    {
        goOnWithTheGameTO.DecreaseMovesForPInThisTurn = gameState.getMoveDecrementPolicy();
        gameState.resetPolicy();
        goOnWithTheGameSignal.Dispatch(goOnWithTheGameTO);
    }
}
