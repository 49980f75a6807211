/*
 * Picks one of three vignetta objects by id and shows the given text in it, hiding the current one
 * first when the text differs. The chosen object and text are staged in the next fields, and
 * VignettaView reads the text back through getTextToShow while showing. Showing and hiding are
 * announced through two injected signals.
 */
using System;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using DG.Tweening;
using UnityEngine;
using ObreMex.SuperInvoke;

public class VignettaShowerView : View 
{
	[Inject] 
	public StartShowingVignettaTextDDDSignal startShowingVignettaTextDDDSignal{ get; set; }

	[Inject]
	public VignettaTextHidedDDDSignal vignettaTextHidedDDDSignal{ get; set; }

	public GameObject VignettaTondaGO;

	public GameObject VignettaQuadrataGO;

	public GameObject VignettaTriangoloGO;

	private bool aVignettaIsCurrentlyShowed = false;

	private GameObject nextVignettaToShowGO;

	private string nextVignettaTextToShow;

	private VignettaView nextVignettaViewToShow;

	private VignettaView currentlyShowedVignettaView = null;

	private string currentlyTextInVignetta;

	public void init()
	{
	}

	public void ShowVignetta(IDVignetta idVignetta, string text)
	{
		grabInfoVignetta(idVignetta, text);

		if(aVignettaIsCurrentlyShowed)
		{
			// Showing the same text again does nothing, even if the id differs. A new text hides
			// the current vignetta and defers the show through Waller, using the animation id that
			// VignettaView marks ended after its exit.
			if (currentlyTextInVignetta.Equals(nextVignettaTextToShow) == false)
			{
				HideVignetta();
				Waller.WaitForThinWall(IDAnimations.A12_VIGNETTA_IN_SCENE, actualShowVignetta);
			}
		} else
		{
			actualShowVignetta();
		}
	}

	private void grabInfoVignetta(IDVignetta idVignettaToShow, string textToShow)
	{
		this.nextVignettaToShowGO = getRightVignettaGO(idVignettaToShow);
		this.nextVignettaTextToShow = textToShow;
		this.nextVignettaViewToShow = this.nextVignettaToShowGO.GetComponent<VignettaView>();
	}

	private void actualShowVignetta()
	{
		currentlyShowedVignettaView = nextVignettaViewToShow;
		currentlyTextInVignetta = nextVignettaTextToShow;
		currentlyShowedVignettaView.showVignetta();
		aVignettaIsCurrentlyShowed = true;
		startShowingVignettaTextDDDSignal.Dispatch();
	}

	public void HideVignetta()
	{
		if(aVignettaIsCurrentlyShowed)
		{
			currentlyShowedVignettaView.hideVignetta();
			currentlyTextInVignetta = string.Empty;
			aVignettaIsCurrentlyShowed = false;
			vignettaTextHidedDDDSignal.Dispatch();
		}
	}

	/// <summary>
	/// Returns the staged text, which must already be set when showVignetta reads it.
	/// </summary>
	public string getTextToShow()
	{
		return nextVignettaTextToShow;
	}

	private GameObject getRightVignettaGO(IDVignetta idVignetta)
	{
		switch(idVignetta)
		{
		case IDVignetta.TONDA:
			return VignettaTondaGO;
		case IDVignetta.QUADRATA:
			return VignettaQuadrataGO;
		case IDVignetta.TRIANGOLO:
			return VignettaTriangoloGO;
		// NONE, or any other id that does not match, throws.
		default:
			throw new Exception("Cannot grab vignetta. Error in ID passed: " + idVignetta);
		}
	}

}
