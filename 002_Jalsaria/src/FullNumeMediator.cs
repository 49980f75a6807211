/*
 * Bridges a draggable nume view to the game's signal flow. When the view reports a collision, the
 * mediator fills its single reusable MovingNumeTO and dispatches NumeHubberSignal, passing itself
 * so the commands can call back for animation and model data. Commands that reject a move dispatch
 * the not-transferred signal, which sends the view back to its parent box. A board drag reset
 * cancels an active drag and turns dragging off until the next no-more-panels signal.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class FullNumeMediator : Mediator
{
    [Inject]
    public FullNumeView fullNumeView { get; set; }

    [Inject]
    public NumeNOTTransferredSTMSignal numeNOTTranferedSTMSignal { get; set; }

    [Inject]
    public NumeHubberSignal numeHubberSignal { get; set; }

    [Inject]
    public ResetBoardDragStateDDDSignal resetBoardDragStateDDDSignal { get; set; }

    [Inject]
    public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal { get; set; }

    /// <summary>
    /// Created once per registration and overwritten on every collision, so listeners must read it
    /// before the next dispatch.
    /// </summary>
    private MovingNumeTO movingNumeTO;
    /// <summary>
    /// Set only when this instance disabled dragging; it lets ReEnableDrag ignore no-more-panels
    /// signals for numes that were never reset.
    /// </summary>
    private bool IwasUnsubscribed;

    public override void OnRegister()
    {
        movingNumeTO = new MovingNumeTO();
        fullNumeView.iCollided.AddListener(sendTheNume);
        numeNOTTranferedSTMSignal.AddListener(returnNumeToParentPosition);
        resetBoardDragStateDDDSignal.AddListener(resetDragAndReturnBack);
    }

    public override void OnRemove()
    {
        fullNumeView.iCollided.RemoveListener(sendTheNume);
        numeNOTTranferedSTMSignal.RemoveListener(returnNumeToParentPosition);
        resetBoardDragStateDDDSignal.RemoveListener(resetDragAndReturnBack);
    }

    private void sendTheNume()
    {
        collectTOValues();
        numeHubberSignal.Dispatch(movingNumeTO);
    }

    private void collectTOValues()
    {
        // The view's parent is taken as the box the nume currently sits in.
        movingNumeTO.StartingGO = fullNumeView.transform.parent.gameObject;
        movingNumeTO.ArrivingGO = fullNumeView.closestGOCollided;
        movingNumeTO.NumeTransferredGO = this.gameObject;
        movingNumeTO.NumeMovingState = fullNumeView.numeBehaviorState;
        movingNumeTO.MoveOrigin = fullNumeView.numeOrigin;
        movingNumeTO.StartingFullNumeMediator = this;
    }

    internal void transferTheNumeVisually(Transform arrivingPosition)
    {
        fullNumeView.transferTheNumeVisuallyIntoABox(arrivingPosition);
    }


    internal void transferTheNumeVisually(Transform arrivingPosition, float time4Moving)
    {
        fullNumeView.transferTheNumeVisuallyIntoABox(arrivingPosition, time4Moving);
    }

    private void returnNumeToParentPosition()
    {
        fullNumeView.BackToParentPosition();
    }

    public NumeModel getNumeModelInfo()
    {
        return fullNumeView.NumeModel;
    }

    public void cestinaNume()
    {
        fullNumeView.cestinaNume();
    }

    public void guantaTheNume()
    {
        fullNumeView.guantaTheNume();
    }

    private void resetDragAndReturnBack()
    {
        if(fullNumeView.IsBeingDragged == true)
        {
            // Subscribed only while dragging is disabled; ReEnableDrag removes it again, so each
            // reset adds at most one pending re-enable.
            noMorePanelsInSceneDDDSignal.AddListener(ReEnableDrag);
            fullNumeView.dragger.UnsubscribeToEasyTouchEvents();
            fullNumeView.BackToParentPosition();

            IwasUnsubscribed = true;
        }
    }

    public void ReEnableDrag()
    {
        if(IwasUnsubscribed == true)
        {
            noMorePanelsInSceneDDDSignal.RemoveListener(ReEnableDrag);
            fullNumeView.dragger.SubscribeToEasyTouchEvents();

            IwasUnsubscribed = false;
        }
    }
}
