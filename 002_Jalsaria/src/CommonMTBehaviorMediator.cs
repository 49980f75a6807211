/*
 * Cancels a drag when resetBoardDragStateDDDSignal fires: the dragged tool loses EasyTouch input
 * on its dragger and goes back to its holder. Input returns on the next
 * noMorePanelsInSceneDDDSignal, and tools that are not being dragged are left alone.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class CommonMTBehaviorMediator : Mediator
{
	bool IwasUnsubscribed = false;

	[Inject]
	public CommonMTBehavior commonMtBehaviorView {get;set;}

	[Inject]
	public ResetBoardDragStateDDDSignal resetBoardDragStateDDDSignal {get;set;}

	[Inject]
	public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal {get;set;}

	public override void OnRegister()
	{
		resetBoardDragStateDDDSignal.AddListener(resetDragAndReturnBack);
	}

	public override void OnRemove()
	{
		resetBoardDragStateDDDSignal.RemoveListener(resetDragAndReturnBack);
	}

	void resetDragAndReturnBack()
	{
		if(commonMtBehaviorView.IsBeingDragged)
		{
			noMorePanelsInSceneDDDSignal.AddListener(ReEnableDrag);
			commonMtBehaviorView.dragger.UnsubscribeToEasyTouchEvents();
			commonMtBehaviorView.BackToParentPosition();
			IwasUnsubscribed = true;
		}
	}

	/// <summary>
	/// The flag makes this act once per cancelled drag and remove its own listener, so later panel
	/// signals do nothing.
	/// </summary>
	public void ReEnableDrag()
	{
		if(IwasUnsubscribed)
		{
			noMorePanelsInSceneDDDSignal.RemoveListener(ReEnableDrag);
			commonMtBehaviorView.dragger.SubscribeToEasyTouchEvents();
			IwasUnsubscribed = false;
		}


	}
}
