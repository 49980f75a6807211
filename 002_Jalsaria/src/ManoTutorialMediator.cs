/*
 * Drives the tutorial hand view from three signals. The show signal passes the transfer object's
 * start and destination positions to SetMovimento, while both the hide signal and the board's
 * negative exit signal hide the hand. The view is initialised before subscribing, and OnRemove
 * removes the same three handlers.
 */
using strange.extensions.mediation.impl;


public class ManoTutorialMediator: Mediator{
    [Inject]
    public ManoTutorialView manoTutorialView
    {
        get;
        set;
    }
    [Inject]
    public ShowManoTutorialDDDSignal showManoTutorialDddSignal
    {
        get;
        set;
    }
    [Inject]
    public HideManoTutorialDDDSignal hideManoTutorialDddSignal
    {
        get;
        set;
    }
    [Inject]
    public BoardNegativeExitFromSceneDDDSignal boardNegativeExitFromSceneDddSignal
    {
        get;
        set;
    }
    override public void OnRegister()
    {
        manoTutorialView.Init();
        showManoTutorialDddSignal.AddListener(MoveManoTutorial);
        hideManoTutorialDddSignal.AddListener(HideManoTutorial);
        boardNegativeExitFromSceneDddSignal.AddListener(HideManoTutorial);
    }
    override public void OnRemove()
    {
        showManoTutorialDddSignal.RemoveListener(MoveManoTutorial);
        hideManoTutorialDddSignal.RemoveListener(HideManoTutorial);
        boardNegativeExitFromSceneDddSignal.RemoveListener(HideManoTutorial);
    }

    private void MoveManoTutorial(ShowManoTutorialTO to)
    {
        manoTutorialView.SetMovimento(to.StartPosition, to.DestinationPosition);
    }
    private void HideManoTutorial()
    {
        manoTutorialView.HideManoTutorial();
    }
}
