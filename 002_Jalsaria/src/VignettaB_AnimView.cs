/*
 * Animates a single-sprite vignetta with DOTween steps in a SuperInvoke sequence. Entering fades
 * it in over 0.18 seconds, scales to one in 0.25 seconds and bounce-rotates to zero in 0.5
 * seconds. Exiting scales it to zero, fades it out in 0.07 seconds and tilts it to -2.5 degrees.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class VignettaB_AnimView : View, IVignettaAnim
{

	public tk2dSprite vignetta;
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

	/// <summary>
	/// Only the next ExitFromScene uses the stored callback, and it is then cleared.
	/// </summary>
	public void setOnExitFromSceneCallback(Action onExitFromSceneCallback)
	{
		this.onExitFromScene = onExitFromSceneCallback;
	}

	public void ExitFromScene()
	{
		animSequence = SuperInvoke.CreateSequence();
		animSequence.AddMethod	( ()=>transform.DOScale(Vector3.zero, 0.1f), 0f );
		animSequence.AddDelay(0.03f);
		animSequence.AddMethod	( ()=>vignetta.DOFade(0f, 0.07f), 0f );
		animSequence.AddMethod	( ()=>vignettaText.DOFade(0f, 0.07f), 0f ); 
		animSequence.AddDelay(0.1f);
		animSequence.AddMethod	( ()=>transform.DORotate(new Vector3(0f, 0f, -2.5f), 0.1f), 0f ); 
		animSequence.AddDelay(0.1f);
		// Queues the callback after the last delay and before Run, so it runs as the final step of
		// the exit.
		launchExitFromSceneCallback();
		animSequence.Run();
	}

	private void launchExitFromSceneCallback()
	{
		if(this.onExitFromScene != null)
		{
			animSequence.AddMethod(this.onExitFromScene, 0f);
		}
		this.onExitFromScene = null;
	}

}
