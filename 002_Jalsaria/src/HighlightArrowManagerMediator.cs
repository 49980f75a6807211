/*
 * Connects the arrow view to three signals. The show signal passes a position and direction to the
 * view, while the explicit hide signal and the board's negative exit signal both hide it.
 * OnRegister initialises the view before subscribing. OnRemove detaches the same three handlers,
 * so a removed mediator no longer drives the view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class HighlightArrowManagerMediator: Mediator{
    [Inject]
    public HighlightArrowManagerView highlightArrowManagerView
    {
        get;
        set;
    }
    [Inject]
    public ShowHighlightArrowDDDSignal showHighlightArrowDddSignal
    {
        get;
        set;
    }
    [Inject]
    public HideHighlightArrowDDDSignal hideHighlightArrowDddSignal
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
        highlightArrowManagerView.Init();
        showHighlightArrowDddSignal.AddListener(ShowHighlightArrow);
        hideHighlightArrowDddSignal.AddListener(HideHighlightArrow);
        // Reuses the hide handler, so this signal has exactly the same effect as an explicit hide.
        boardNegativeExitFromSceneDddSignal.AddListener(HideHighlightArrow);
    }
    override public void OnRemove()
    {
        showHighlightArrowDddSignal.RemoveListener(ShowHighlightArrow);
        hideHighlightArrowDddSignal.RemoveListener(HideHighlightArrow);
        boardNegativeExitFromSceneDddSignal.RemoveListener(HideHighlightArrow);
    }

    private void ShowHighlightArrow(Vector3 position, Direction direction)
    {
        highlightArrowManagerView.ShowHighlightArrow(position, direction);
    }
    private void HideHighlightArrow()
    {
        highlightArrowManagerView.HideHighlightArrow();
    }
}
