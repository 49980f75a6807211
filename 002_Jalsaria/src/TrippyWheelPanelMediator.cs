/*
 * Initializes the panel view on registration and forwards each chosen gift to it. The listener is
 * removed in OnRemove, so the view is no longer called after removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class TrippyWheelPanelMediator : Mediator
{
	[Inject]
	public TrippyWheelPanelView trippyWheelPanelView
	{
		get;
		set;
	}

	[Inject]
	public WheelGiftChoosedDDDSignal wheelGiftChoosedDddSignal
	{
		get;
		set;
	}

	public override void OnRegister()
	{
		trippyWheelPanelView.Init ();
		wheelGiftChoosedDddSignal.AddListener (WheelGiftToGrantChoosed);
	}

	public override void OnRemove()
	{
		wheelGiftChoosedDddSignal.RemoveListener (WheelGiftToGrantChoosed);
	}

	private void WheelGiftToGrantChoosed(IDWheelGift giftToGrant)
	{
		trippyWheelPanelView.GiftToGrantChoosed (giftToGrant);
	}
}
