/*
 * Places a nume into an empty board box. The target box id is taken from the arriving object's
 * name and mapped to a matrix row and column. If the checker accepts it, player moves are blocked,
 * the box and nume matrices are updated, the nume animates into place, 20 points are added, and
 * GoOnWithTheGameSignal fires after a short delay. Otherwise the starting mediator's
 * not-transferred signal returns the nume to its box.
 */
using strange.extensions.command.impl;
using UnityEngine;
using ObreMex;

public class NumeWannaBeBoxedCommand : Command
{
    private GameObject startingBoxGO;
    private GameObject arrivingBoxGO;
    private GameObject numeTranferedGO;

    private IDBoxes idBox;
    private int       xRow, xColumn;

    private NumeModel numeModelToBox;
    private GameColors      numeColor;
    private int             numeNumber;

    [Inject]
    public IMatrixBoxes matrixBoxes{get;set;}
    [Inject]
    public IMatrixNumes matrixNumes{get;set;}

    [Inject]
    public IBoxableChecker BoxableChecker { get; set; }

	[Inject]
    public IScoreCounter scoreCounter {get;set;}

    [Inject]
    public MovingNumeTO movingNumeTO{get;set;}

	[Inject]
	public GoOnWithTheGameSignal goOnWithTheGameSignal{get;set;}
	
    [Inject]
    public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

    public override void Execute()
    {
        initMatrixBoxesInfo();
        if (BoxableChecker.isNumeBoxable(idBox))
        {
            // Disabled before any state change, so no further input can arrive while the placement
            // and delayed continuation run.
            currentTurnInfoModel.SetPlayerCanMove(false);
            boxTheNumeIntoTheMatrix();
            movingNumeTO.StartingFullNumeMediator.transferTheNumeVisually(movingNumeTO.ArrivingGO.transform);
            scoreCounter.increaseScore(20);
			// The 0.105 s delay lets the placement animation start before the game continues with
			// the original MoveOrigin.
			ObreMex.SuperInvoke.SuperInvoke.Run(delegate
			{
		                goOnWithTheGameSignal.Dispatch(new GoOnWithTheGameTO(movingNumeTO.MoveOrigin));
		            }, 0.105f);
        }
        else
        {
            movingNumeTO.StartingFullNumeMediator.numeNOTTranferedSTMSignal.Dispatch();
        }

    }



    private void initMatrixBoxesInfo()
    {
        idBox = GONamesBijector.getIDBoxFromBoxGOName(movingNumeTO.ArrivingGO.name);
        xRow = matrixBoxes.getMatrixRowFromIDBox(idBox);
        xColumn = matrixBoxes.getMatrixColumnFromIDBox(idBox);
    }

    private void boxTheNumeIntoTheMatrix()
    {
        numeModelToBox = movingNumeTO.StartingFullNumeMediator.getNumeModelInfo();
        // Marks the cell occupied, then stores the nume's model there; both matrices use the same
        // row and column.
        matrixBoxes.fillBox(xRow, xColumn);
        matrixNumes.insertNume(numeModelToBox, xRow, xColumn);
    }


}
