using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Drives one face's Animator through named triggers; daEnabledEspressionFaces is the pool that
/// random face picks draw from.
/// </summary>
public class FaceManager : MonoBehaviour
{
	public List<UnityTrippyConsts.NumesExpression.daFace> daEnabledEspressionFaces;
	private Animator faceAnimator;

	private bool isSpawned;

	/// <summary>
	/// Retrieving animator
	/// </summary>
	public void Awake ()
	{
		this.retakeAnimator ();
	}

	/// <summary>
	/// E'diventato figlio di un gameobject.
	/// </summary>
	private void OnSpawned ()
	{
		// The animator is fetched again and Idle is triggered on every spawn, so each spawn starts
		// from the Idle trigger.
		this.isSpawned = true;
		this.retakeAnimator ();
		this.faceAnimator.SetTrigger ("Idle");
	}

	/// <summary>
	/// Se la faccia è tolta dalla sua facciata.
	/// </summary>
	private void OnDespawned ()
	{
		this.isSpawned = false;
	}

	private void retakeAnimator ()
	{
		this.faceAnimator = this.transform.GetComponent<Animator> ();
	}

	/// <summary>
	/// Changing face expression with animation
	/// </summary>
	/// <param name="faceExpression">Face expression.</param>
	public void setFaceExpression (UnityTrippyConsts.NumesExpression.daFace faceExpression)
	{
		// Only a spawned face accepts expression changes, and an exception is thrown otherwise.
		// setFaceExpressionDirectly skips this check.
		if (this.isSpawned) {
			// Trigger names must match the Animator controller parameters; an expression with no
			// case here sets no trigger.
			switch (faceExpression) {
			case UnityTrippyConsts.NumesExpression.daFace.bored:
				this.faceAnimator.SetTrigger ("Annoiato");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.angryFace:
				this.faceAnimator.SetTrigger ("Arrabbiato");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.sleepFace:
				this.faceAnimator.SetTrigger ("Assonnato");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.smileFace:
				this.faceAnimator.SetTrigger ("Felice");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.frightenedFace:
				this.faceAnimator.SetTrigger ("Impaurito");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.surprisedFace:
				this.faceAnimator.SetTrigger ("Sorpreso");
				break;

			case UnityTrippyConsts.NumesExpression.daFace.sadFace:
				this.faceAnimator.SetTrigger ("Triste");
				break;
			}//chiudo switch.
		} else {
			throw new Exception ("Nume Not Spawned, non posso cambiare l'animazione della faccia!");
		}//chiudo if.
	}

	/// <summary>
	/// Changing face expression directly
	/// </summary>
	/// <param name="faceExpression">Face expression.</param>
	public void setFaceExpressionDirectly (UnityTrippyConsts.NumesExpression.daFace faceExpression)
	{
		// With no spawn check, this works as soon as Awake has fetched the animator.
		switch (faceExpression) 
		{
		case UnityTrippyConsts.NumesExpression.daFace.bored:
			this.faceAnimator.SetTrigger ("Annoiato");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.angryFace:
			this.faceAnimator.SetTrigger ("Arrabbiato");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.sleepFace:
			this.faceAnimator.SetTrigger ("Assonnato");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.smileFace:
			this.faceAnimator.SetTrigger ("Felice");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.frightenedFace:
			this.faceAnimator.SetTrigger ("Impaurito");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.surprisedFace:
			this.faceAnimator.SetTrigger ("Sorpreso");
			break;

		case UnityTrippyConsts.NumesExpression.daFace.sadFace:
			this.faceAnimator.SetTrigger ("Triste");
			break;
		}//chiudo switch.
	}

	/// <summary>
	/// Sets the face animator speed. 
	/// </summary>
	/// <param name="speed">Speed.</param>
	public void setFaceAnimatorSpeed (float speed)
	{
		// Speed 0 holds the face on its current frame, and 1 plays it at normal rate.
		this.faceAnimator.speed = speed;
	}

	/// <summary>
	/// Gets the face animator speed.
	/// </summary>
	/// <returns>The face animator speed.</returns>
	public float getFaceAnimatorSpeed ()
	{
		return this.faceAnimator.speed;
	}
}
