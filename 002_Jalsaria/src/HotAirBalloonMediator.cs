/*
 * Connects a hot air balloon view to its use signal. A box collision dispatches
 * HotAirBalloonUseSignal with the move target and this mediator. useThePower hands the hit side,
 * the boxes and the hit index to the view's animation, and powerCannotBeUsed sends the tool back.
 */
using System;
using strange.extensions.mediation.impl;

public class HotAirBalloonMediator : Mediator, IMTmediator
{
	[Inject]
	public HotAirBalloonView hotAirBalloonView { get; set; }

	[Inject]
	public HotAirBalloonUseSignal hotAirBalloonUseSignal { get; set; }

	public override void OnRegister()
	{
		this.hotAirBalloonView.init();
		this.hotAirBalloonView.commonMtBehavior.iCollidedWithBox.AddListener(new Action(this.tryToUseMagicBall));
	}

	public override void OnRemove()
	{
		// A new Action over the same method and target compares equal, so this removes the
		// listener added in OnRegister.
		this.hotAirBalloonView.commonMtBehavior.iCollidedWithBox.RemoveListener(new Action(this.tryToUseMagicBall));
	}

	private void tryToUseMagicBall()
	{
		this.hotAirBalloonUseSignal.Dispatch(this.hotAirBalloonView.commonMtBehavior.movingMtTo, this);
	}

	public void backToParent()
	{
		this.hotAirBalloonView.commonMtBehavior.BackToParentPosition();
	}

	public void powerCannotBeUsed()
	{
		this.backToParent();
	}

	public void useThePower(IMTPowerParam powerParam)
	{
		HotAirBalloonPowerParam powerParam2 = (HotAirBalloonPowerParam)powerParam;
		this.hotAirBalloonView.UseThePowerVisually(powerParam2.idSideOfUse, powerParam2.idBoxesOfUse, powerParam2.boxToHit);
	}
}
