/*
 * Drives the gift pack's Animator, found on the same object in Awake: Spawn and Open fire the
 * SpawnNow and OpenNow triggers, and GiftPackOpenedNow runs the onGiftPackOpened callback, or logs
 * a warning when none is set.
 */
using UnityEngine;
using System;

public class GiftPackManagerBehaviour : MonoBehaviour
{

	private Animator masterAnimator;
	public Action onGiftPackOpened{get;set;}

	void Awake ()
	{
		masterAnimator = GetComponent<Animator> ();
	}

	public void Spawn ()
	{
		CheckForAnimatorIntegrity ();
		this.masterAnimator.SetTrigger ("SpawnNow");
	}

	public void Open ()
	{
		CheckForAnimatorIntegrity ();
		this.masterAnimator.SetTrigger ("OpenNow");
	}

	/// <summary>
	/// Throws when Awake found no Animator on this object, so Spawn or Open fail with a clear
	/// message instead of a NullReferenceException.
	/// </summary>
	private void CheckForAnimatorIntegrity ()
	{
		if (masterAnimator == null) {
			throw new Exception ("Gift pack animator is null. Why? Check for any reference problem");
		}
	}

	protected void GiftPackOpenedNow ()
	{
		if (onGiftPackOpened != null) {
			onGiftPackOpened ();
		} else {
			Debug.LogWarning ("Gift pack is empty!");
		}
	}

}
