/*
 * Shows a level's gift box as closed or opened by toggling two child objects. Awake takes the
 * level number from the sibling PallinoButtonView, and each OnEnable opens the box if progress is
 * past that level.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GiftOnSerpeView : View
{
	// FICO = First Idex Children Order
	const int CLOSE_BOX_FICO_ORDER = 0;
	const int OPEN_BOX_FICO_ORDER = 1;

	[HideInInspector]
	public int myLevelNumber;

	[Inject]
	public ITrippyLevelProgressModel trippyLevelProgressModel {get; set;}

	public void Init()
	{
	}

	protected override void Awake ()
	{
		base.Awake ();

		myLevelNumber = transform.parent.GetComponentInChildren<PallinoButtonView>().levelNumberFromPallino;
	}

	void OnEnable()
	{
		check4GiftDelivering();
	}

	void check4GiftDelivering()
	{
		// Strictly greater: a level 6 box stays closed at progress 6 and opens at 7.
		if(trippyLevelProgressModel.CtpLevelNumber > myLevelNumber)
			SetGiftAsDelivered();
	}

	public void SetGiftAsDelivered()
	{
		transform.GetChild(CLOSE_BOX_FICO_ORDER).gameObject.SetActive(false);
		transform.GetChild(OPEN_BOX_FICO_ORDER).gameObject.SetActive(true);
	}
}
