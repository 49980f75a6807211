/*
 * Makes Benny blink when tapped. A SuperInvoke sequence tweens the eyelid clip height from 0 to -1
 * in 0.1 s, waits 0.13 s, then tweens it back to 0 in 0.15 s.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using DG.Tweening;

public class MainScreenFloatingBenny : MainScreenFloatingNume 
{
	private const float OpenTimeSeconds = 0.15f;
	private const float CloseTimeSeconds = 0.1f;

	public tk2dClippedSprite palpebra;

	private ISuperInvokeSequence bennyAnimSequence;

	protected override void CreateAnimation ()
	{
	
		bennyAnimSequence = SuperInvoke.CreateSequence () 
			.AddMethod (() => { DOVirtual.Float (0, -1, CloseTimeSeconds, OnBennyPalpebraSizeUpdated); }, 0) 
			.AddDelay (0.13f) 
			.AddMethod (() => { DOVirtual.Float (-1, 0, OpenTimeSeconds, OnBennyPalpebraSizeUpdated); }, 0)
			;	
	}

	protected override void StartAnimation ()
	{
		bennyAnimSequence.Run (groupID);
	}

	private void OnBennyPalpebraSizeUpdated(float value)
	{
		// Only the clip height changes; x, y and width stay 0, 1 and 1.
		palpebra.ClipRect = new Rect (0, 1, 1, value);
	}

}
