/*
 * Routes a collided nume by the tag of the object it landed on. Box targets go to box, move or
 * swap handling based on the nume's moving state. Cestino and Guanto targets forward the whole
 * transfer object. Gate and both buy-button tags send the nume back to its box, and the buy
 * buttons also fire their own signal. For move and swap, MoveOrigin is replaced with the game
 * state's value before dispatch. For boxing, it keeps the origin the view supplied.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;

public class NumeHubberCommand : Command
{
    [Inject]
    public MovingNumeTO movingNumeTO{get;set;}

    [Inject]
    public NumeWannaBeBoxedSignal numeWannaBeBoxedSignal{get;set;}
    [Inject]
    public NumeWannaBeMovedSignal numeWannaBeMovedSignal { get; set; }
    [Inject]
    public NumeWannaBeSwappedSignal numeWannaBeSwapedSignal { get; set; }
    [Inject]
    public IGameState gameState { get; set; }

    [Inject]
    public NumeInCestinoSignal numeInCestinoSignal { get; set; }
    [Inject]
    public NumeCollidedWithGuantoSignal numeCollidedWithGuantoSignal { get; set; }

    [Inject]
    public ElementCollidedWithCestinoInvisibleBuyButtonDDDSignal elementCollidedWithCestinoInvisibleBuyButtonDddSignal{get;set;}

    [Inject]
    public ElementCollidedWithGuantoInvisibleBuyButtonDDDSignal elementCollidedWithGuantoInvisibleBuyButtonDddSignal{get;set;}

    public override void Execute()
    {
        // ArrivingGO must be non-null and carry one of the listed tags; any other tag throws.
        switch (movingNumeTO.ArrivingGO.tag)
        {
            case "Box":
                numeToBeBoxed(movingNumeTO.NumeMovingState);

                break;

            case "Cestino":
                numeInCestinoSignal.Dispatch(movingNumeTO);
                break;

            case "Guanto":
                numeCollidedWithGuantoSignal.Dispatch(movingNumeTO);
                break;
            case "Gate":
			movingNumeTO.NumeTransferredGO.GetComponent<FullNumeView>().BackToParentPosition();
			break;
            case "CestinoBuyButton":
                // Returns the nume first, so the buy-button reaction starts with the nume already
                // back in its box.
                movingNumeTO.NumeTransferredGO.GetComponent<FullNumeView>().BackToParentPosition();    
                elementCollidedWithCestinoInvisibleBuyButtonDddSignal.Dispatch();
                break;
            case "GuantoBuyButton":
                movingNumeTO.NumeTransferredGO.GetComponent<FullNumeView>().BackToParentPosition();            
                elementCollidedWithGuantoInvisibleBuyButtonDddSignal.Dispatch();
                break;
            default:
                throw new System.Exception("Invalid tag collided GO: "+movingNumeTO.ArrivingGO.tag);
        }
    }


    /// <summary>
    /// Only consulted for Box targets; a state outside the three handled values throws with the
    /// offending state in the message.
    /// </summary>
    private void numeToBeBoxed(NumeMovingStates numeMovingState)
    {
        switch (numeMovingState)
        {
            case NumeMovingStates.TO_BE_BOXED:
                numeWannaBeBoxedSignal.Dispatch(movingNumeTO);
                break;

            case NumeMovingStates.TO_BE_MOVED:
                movingNumeTO.MoveOrigin = gameState.GetMoveOrigin();
                numeWannaBeMovedSignal.Dispatch(movingNumeTO);
                break;

            case NumeMovingStates.TO_BE_SWAPPED:
                movingNumeTO.MoveOrigin = gameState.GetMoveOrigin();
                numeWannaBeSwapedSignal.Dispatch(movingNumeTO);
                break;
            default:
                throw new System.Exception("Invalid nume behavior state: "+movingNumeTO.NumeMovingState);
        }
    }
}
