/*
 * Drives a face Animator through trigger names, one per expression value. setRandomFace draws from
 * a designer-set pool of enabled faces, excluding the face shown last so two calls never repeat
 * the same face. OnSpawned resets the remembered face to Arrabbiato, so the first random pick
 * after spawning excludes it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ExpressionNumeManagerView : strange.extensions.mediation.impl.View
{
	System.Random random = new System.Random();
	/// <summary>
	/// Pool of candidate faces; the random pick temporarily removes the last face from it and
	/// appends it back afterwards.
	/// </summary>
	public List<UnityTrippyConsts.NumesExpression.daFace> daEnabledEspressionFaces;
	UnityTrippyConsts.NumesExpression.daFace dalastFace;
	public Animator faceAnimator;

	public void OnSpawned()
	{
		dalastFace=UnityTrippyConsts.NumesExpression.daFace.Arrabbiato;
	}

	public void setRandomFace()
	{
		setFaceExpression(RandomizeNumeFaceExpression());
	}

	public void setAnimatorSpeed(float speed)
	{
		faceAnimator.speed=speed;
	}
	public float getAnimatorSpeed()
	{
		return faceAnimator.speed;
	}

	private UnityTrippyConsts.NumesExpression.daFace RandomizeNumeFaceExpression()
	{
		//riceve lista containing certain face expressioni, ma non quella attuale N.B:no duplicates
		//deve fare random.Next(list.count()) prendere la faccia ed impostare lat last face, mettere la vecchia faccia nella lista
		UnityTrippyConsts.NumesExpression.daFace previousFace = dalastFace;
		// Needs at least one other face left after this removal; with an empty list,
		// random.Next(0) returns 0 and the indexing throws.
		daEnabledEspressionFaces.Remove(dalastFace);
		dalastFace= daEnabledEspressionFaces[random.Next(daEnabledEspressionFaces.Count)];
		// Example: pool [FELICE, TRISTE, Arrabbiato] with last Arrabbiato becomes [FELICE,
		// TRISTE]; if TRISTE is picked, the pool ends as [FELICE, TRISTE, Arrabbiato] and the next
		// call excludes TRISTE.
		daEnabledEspressionFaces.Add(previousFace);
		return dalastFace;
	}
	
	public void setFaceExpression(UnityTrippyConsts.NumesExpression.daFace faceExpression)
	{
		switch(faceExpression)
		{
			case UnityTrippyConsts.NumesExpression.daFace.ANNOIATO:
			faceAnimator.SetTrigger("Annoiato");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.Arrabbiato:
			faceAnimator.SetTrigger("Arrabbiato");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.ASSONNATO:
			faceAnimator.SetTrigger("Assonnato");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.FELICE:
			faceAnimator.SetTrigger("Felice");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.IMPAURITO:
			faceAnimator.SetTrigger("Impaurito");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.SORPRESO:
			faceAnimator.SetTrigger("Sorpreso");
			break;
			
			case UnityTrippyConsts.NumesExpression.daFace.TRISTE:
			faceAnimator.SetTrigger("Triste");
			break;
			
			// Any enum value without a case here, including ones added later, throws instead of
			// silently showing no face.
			default:
			throw new Exception("Espressione del Numes null");
		}	
	}

	private void TakeFaceAnimator()
	{
		faceAnimator=transform.GetComponent<Animator>();
	}
	
}
