/*
 * Connects SwapperView to the swap flow. A collision dispatches SwapperUseSignal with this
 * mediator. While registered, it also forwards every SwapVisuallySignal to the view, which moves
 * the other nume.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SwapperMediator : Mediator
{
	[Inject]
	public SwapperView swapperView { get; set; }
	[Inject]
	public SwapperUseSignal swapperUseSignal { get; set; }
	[Inject]
	public SwapVisuallySignal swapVisuallySignal { get; set; }
	
	public override void OnRegister ()
	{
		this.swapperView.init();
		this.swapperView.commonMtBehavior.iCollidedWithBox.AddListener(this.tryToUseMagicBall);
		// This listener is on a shared signal, so any dispatch reaches this mediator until
		// OnRemove runs.
		this.swapVisuallySignal.AddListener(this.swapTheOtherNume);
	}
	
	public override void OnRemove ()
	{
		this.swapperView.commonMtBehavior.iCollidedWithBox.RemoveListener(this.tryToUseMagicBall);
		// Both listeners are removed so a destroyed swapper no longer handles collisions or swap
		// visuals.
		this.swapVisuallySignal.RemoveListener(this.swapTheOtherNume);
	}
	
	private void tryToUseMagicBall()
	{
		this.swapperUseSignal.Dispatch(this.swapperView.commonMtBehavior.movingMtTo, this);
	}
	
	public void useThePowerVisually()
	{
		this.swapperView.moveToSwap();
	}

	public void backToParent ()
	{
		swapperView.commonMtBehavior.BackToParentPosition ();
	}
	
	private void swapTheOtherNume(Transform otherNumePosition)
	{
		this.swapperView.swapTheOtherNume(otherNumePosition);
	}
}
