/*
 * Connects a gift box view to delivery announcements: on register it initializes the view and
 * listens, and only the view whose level number matches opens its box.
 */
using strange.extensions.mediation.impl;

public class GiftOnSerpeMediator : Mediator
{
	[Inject]
	public GiftOnSerpeView giftOnSerpeView{get;set;}

	[Inject]
	public GiftOnSerpeDeliveredDDDSignal giftOnSerpeDeliveredDddSignal{get;set;}

	public override void OnRegister ()
	{
		giftOnSerpeView.Init();

		giftOnSerpeDeliveredDddSignal.AddListener(GiftDelivered);
	}

	public override void OnRemove ()
	{
		giftOnSerpeDeliveredDddSignal.RemoveListener(GiftDelivered);
	}

	void GiftDelivered(int levelNumber)
	{
		if(giftOnSerpeView.myLevelNumber == levelNumber)
			giftOnSerpeView.SetGiftAsDelivered();
	}
}
