/*
 * Buys the refill-lives booster when tapped and, inside a level, closes its panel and restarts the
 * level. onTap dispatches the purchase; 0.3 s later the panel exits, and 0.3 s after that it is
 * destroyed and the retry signal is dispatched.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class RefillLivesButtonView : View, IButton, IBuySTITButton
{
	public GeneralPanelAnimatorController animatorController;

	[Inject]
	public PurchaseSTITSignal purchaseSTITSignal
	{
		get;
		set;
	}

	[Inject]
	public IRefillLivesBoosterSTIT refillLivesBoosterSTIT
	{
		get;
		set;
	}

	[Inject]
	public RetryButtonPressedDDDSignal retryButtonPressedDddSignal
	{
		get;
		set;
	}

	[Inject]
	public IGameFlowModel GameFlowModel
	{
		get;
		set;
	}

	public IPurchasable getSTIT()
	{
		return refillLivesBoosterSTIT;
	}

	public void onTap()
	{
		purchaseSTITSignal.Dispatch(refillLivesBoosterSTIT);
		if (GameFlowModel.CurrentScene == SceneType.LEVEL)
		{
			ObreMex.SuperInvoke.SuperInvoke.Run(ExitFromSceneAndRetry, 0.3f);
		}
	}

	private void ExitFromSceneAndRetry()
	{
		animatorController.exitFromScene();
		ObreMex.SuperInvoke.SuperInvoke.Run(RetryLevel, 0.3f);
	}

	private void RetryLevel()
	{
		animatorController.nowDestroyThePanel();
		retryButtonPressedDddSignal.Dispatch();
	}
}
