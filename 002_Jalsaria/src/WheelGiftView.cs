/*
 * A gift slot on the wheel. It derives its gift ID from its game object name and looks up the
 * fixed wheel angle for that gift. It also exposes controls for its booster image's sorting order,
 * its glow object and its animator; the panel view uses the angle to brake the wheel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;

public class WheelGiftView : View, IOrderInLayerChanger
{
	public tk2dSprite boosterImage;
	public GameObject bagliore;
	/// <summary>
	/// Eight gifts spaced 45 degrees apart starting at 22.5, so DICE sits at 22.5 and
	/// SUPER_PAINTBRUSH at 337.5.
	/// </summary>
	private static readonly Dictionary<IDWheelGift, float> angleTable = new Dictionary<IDWheelGift, float>() 
	{
		{ IDWheelGift.DICE,  22.5f },
		{ IDWheelGift.CESTINO_USAGE,  67.5f },
		{ IDWheelGift.BALLOON,  112.5f },
		{ IDWheelGift.PAINTBRUSH,  157.5f },
		{ IDWheelGift.HOT_AIR_BALLOON,  202.5f},
		{ IDWheelGift.GUANTO_USAGE,  247.5f },
		{ IDWheelGift.SUPER_DICE,  292.5f },
		{ IDWheelGift.SUPER_PAINTBRUSH,  337.5f }
	};

	private Animator myAnimator;
	private IDWheelGift idWheelGift;
	private float myWheelAngle;
	MeshRenderer meshRenderer;
	int defaultOrderInLayer;

	protected override void Awake ()
	{
		base.Awake ();

		// Strips the trailing five-character "_NOCU" length, so an object named DICE_NOCU parses
		// to IDWheelGift.DICE. Enum.Parse throws for a name that is not an enum value, and Remove
		// throws for a name shorter than the suffix.
		string parsableGiftName = gameObject.name.Remove (gameObject.name.Length - "_NOCU".Length);
		idWheelGift = (IDWheelGift)Enum.Parse (typeof(IDWheelGift), parsableGiftName);
		// Throws KeyNotFoundException for an ID that is missing from the angle table.
		myWheelAngle = angleTable [idWheelGift];

		meshRenderer = boosterImage.GetComponent<MeshRenderer> ();
		// Stored so that SetDefaultOrderInLayer can undo the raise applied during the gift
		// animation.
		defaultOrderInLayer = meshRenderer.sortingOrder;
		myAnimator = GetComponent<Animator> ();
	}

	public IDWheelGift GetIdWheelGift()
	{
		return idWheelGift;
	}

	public float GetWheelAngle()
	{
		return myWheelAngle;
	}

	public void SetOrderInLayer(int orderInLayer)
	{
		meshRenderer.sortingOrder = orderInLayer;
	}

	public void SetDefaultOrderInLayer()
	{
		meshRenderer.sortingOrder = defaultOrderInLayer;
	}

	public void ToggleBaglioreState(ToggleState toggleState)
	{
		bagliore.SetActive (toggleState == ToggleState.ON);
	}

	public void ToggleAnimatorState(ToggleState toggleState)
	{
		if (toggleState == ToggleState.ON) 
		{
			myAnimator.enabled = true;
			// Restarts from the Idle state each time the animator is turned on.
			myAnimator.Play ("Idle");
		} 
		else 
		{
			myAnimator.enabled = false;
		}
	}

}
