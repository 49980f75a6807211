using UnityEngine;
using HedgehogTeam.EasyTouch;

using System;

public class NumeFacesManager : MonoBehaviour
{
	#region references
	public Transform bodyPH;
	FaceManager faceManager;
	#endregion

	#region variables
	UnityTrippyConsts.NumesExpression.daFace dalastFace;
	System.Random random;
	#endregion

	#region animation functions
	void Awake () {
		// angryFace is the starting face, so the first random pick never returns it.
		dalastFace = UnityTrippyConsts.NumesExpression.daFace.angryFace;
		random = new System.Random();
	}

	public void OnSpawned()
	{
		//grabbare l'animazione dal gameobject della faccia vestita...
		this.grabNumeEspressionManagerScript();
		this.retake();

		this.dalastFace = UnityTrippyConsts.NumesExpression.daFace.angryFace;

		// This is paired with the removal in OnDespawned; removing an equal delegate for the same
		// method detaches it.
		EasyTouch.On_SimpleTap += new EasyTouch.SimpleTapHandler(this.tapOnNume);
	}

	public void OnDespawned()
	{
		EasyTouch.On_SimpleTap -= new EasyTouch.SimpleTapHandler(this.tapOnNume);
	}

	/// <summary>
	/// Taps the on nume.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	public void tapOnNume(Gesture gesture)
	{
		// EasyTouch raises the tap for every subscriber, so only taps that pick this object change
		// the face.
		if ((this.gameObject != null) && (gesture.pickedObject == this.gameObject)) 
		{
			this.grabNumeEspressionManagerScript();
			this.darandomizeNumeFaceExpression ();
		}
	}
	#endregion

	#region external functions
	/// <summary>
	/// Gets the random face.
	/// </summary>
	public void getRandomFace()
	{
		this.grabNumeEspressionManagerScript();
		this.darandomizeNumeFaceExpression ();
	}

	/// <summary>
	/// Gets the random face directly (tutorial).
	/// </summary>
	public void getRandomFaceDirectly()
	{
		this.grabNumeEspressionManagerScript();
		this.darandomizeNumeFaceExpressionDirectly ();
	}

	/// <summary>
	/// Sets the animator speed.
	/// </summary>
	/// <param name="speed">Speed.</param>
	public void setAnimatorSpeed(float speed)
	{
		this.retake();
		this.faceManager.setFaceAnimatorSpeed (speed);
	}

	/// <summary>
	/// Gets the animator speed.
	/// </summary>
	/// <returns>The animator speed.</returns>
	public float getAnimatorSpeed()
	{
		// This reads the cached FaceManager with no lookup, so a spawn, pick or speed change must
		// have set it first.
		return this.faceManager.getFaceAnimatorSpeed ();
	}
	#endregion

	#region internal functions
	private void grabNumeEspressionManagerScript()
	{
		// Searches under bodyPH on every call, picking up whichever FaceManager sits under the
		// body at that moment.
		faceManager = bodyPH.GetComponentInChildren<FaceManager>();
	}

	/// <summary>
	/// Darandomizes the nume face expression.
	/// </summary>
	private void darandomizeNumeFaceExpression ()
	{
		UnityTrippyConsts.NumesExpression.daFace lastFaceToInsert = this.dalastFace;

		// The current face is taken out before the pick so the pick comes from the other faces. At
		// least one other face must remain, or the index read throws.
		this.faceManager.daEnabledEspressionFaces.Remove(this.dalastFace);

		this.dalastFace = this.faceManager.daEnabledEspressionFaces[this.random.Next(this.faceManager.daEnabledEspressionFaces.Count)];

		// The previous face is put back at the end so it can be chosen next time.
		this.faceManager.daEnabledEspressionFaces.Add(lastFaceToInsert);

		this.faceManager.setFaceExpression(this.dalastFace);
	}

	/// <summary>
	/// Darandomizes the nume face expression directly.
	/// </summary>
	private void darandomizeNumeFaceExpressionDirectly ()
	{
		UnityTrippyConsts.NumesExpression.daFace lastFaceToInsert = this.dalastFace;

		this.faceManager.daEnabledEspressionFaces.Remove(this.dalastFace);

		this.dalastFace = this.faceManager.daEnabledEspressionFaces[this.random.Next(this.faceManager.daEnabledEspressionFaces.Count)];

		this.faceManager.daEnabledEspressionFaces.Add(lastFaceToInsert);

		this.faceManager.setFaceExpressionDirectly(dalastFace);
	}
	#endregion

	#region internal functions
	private void retake()
	{
		// Looks up only while unset, and searches this object's own children rather than bodyPH.
		if (faceManager == null) 
		{
			this.faceManager = GetComponentInChildren<FaceManager>();
		}
	}
	#endregion

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		// Detaches the handler from the static EasyTouch event so later taps don't reach a
		// destroyed object.
		EasyTouch.On_SimpleTap -= new EasyTouch.SimpleTapHandler (tapOnNume);
	}
}
