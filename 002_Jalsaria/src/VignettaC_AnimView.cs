/*
 * Animates a single sliced-sprite vignetta through a SuperInvoke sequence of DOTween steps.
 * Entering fades the sprite and text in, scales to one and bounce-rotates to zero. Exiting scales
 * to zero, fades out and tilts to -2.5 degrees.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class VignettaC_AnimView : View, IVignettaAnim
{

	public tk2dSlicedSprite vignetta;
	public Text vignettaText;
	public Action onExitFromScene;

	private ISuperInvokeSequence animSequence;


	public void EnterInScene()
	{
		animSequence = SuperInvoke.CreateSequence();
		animSequence.AddMethod	( ()=>vignetta.DOFade(1f, 0.18f), 0f );
		animSequence.AddMethod	( ()=>vignettaText.DOFade(1f, 0.18f), 0f ); 
		animSequence.AddMethod	( ()=>transform.DOScale(Vector3.one, 0.25f), 0f ); 
		animSequence.AddMethod	( ()=>transform.DOLocalRotate( Vector3.zero, 0.5f ).SetEase(Ease.OutBounce) 
			,0.2f);
		animSequence.Run();
	}

	public void setOnExitFromSceneCallback(Action onExitFromSceneCallback)
	{
		this.onExitFromScene = onExitFromSceneCallback;
	}

	public void ExitFromScene()
	{
		animSequence = SuperInvoke.CreateSequence();
		animSequence.AddMethod	( ()=>transform.DOScale(Vector3.zero, 0.1f), 0f );
		// AddDelay steps space the shrink, the fades and the tilt apart.
		animSequence.AddDelay(0.03f);
		animSequence.AddMethod	( ()=>vignetta.DOFade(0f, 0.07f), 0f );
		animSequence.AddMethod	( ()=>vignettaText.DOFade(0f, 0.07f), 0f ); 
		animSequence.AddDelay(0.1f);
		animSequence.AddMethod	( ()=>transform.DORotate(new Vector3(0f, 0f, -2.5f), 0.1f), 0f ); 
		animSequence.AddDelay(0.1f);
		launchExitFromSceneCallback();
		animSequence.Run();
	}

	/// <summary>
	/// Moves the callback into the sequence and clears the field, so a second exit without a new
	/// setter call appends nothing.
	/// </summary>
	private void launchExitFromSceneCallback()
	{
		if(this.onExitFromScene != null)
		{
			animSequence.AddMethod(this.onExitFromScene, 0f);
		}
		this.onExitFromScene = null;
	}
}
