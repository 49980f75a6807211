/*
 * Shows and hides one vignetta. Showing moves its meshes to the working sorting layer, takes the
 * text from the parent VignettaShowerView, starts the enter animation and marks
 * A12_VIGNETTA_IN_SCENE started in Waller. Hiding runs the exit animation, whose callback clears
 * the text, returns the meshes to the resting layer and marks the animation ended.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class VignettaView : View {

	private VignettaShowerView vignettaShowerView;

	private Text textField;

	private IVignettaAnim vignettaAnimView;

	private MeshRenderer[] vignettaMeshRenderer;

	/// <summary>
	/// Set when the vignetta is shown before Start has run, so that Start leaves the working layer
	/// in place.
	/// </summary>
	private bool shownBeforeStart;

	private int RESTING_SORTINGLAYER = -876691899;
	private int WORKING_SORTINGLAYER = -414539773;

	protected override void Start()
	{
		base.Start();

		getComponents();

		if(!shownBeforeStart)
		{
			changeVignettaSortingLayer(RESTING_SORTINGLAYER);
		}
	}

	/// <summary>
	/// Each lookup runs only once, which lets showVignetta work even before Start.
	/// </summary>
	private void getComponents()
	{
		if(vignettaShowerView == null)
		{
			vignettaShowerView = GetComponentInParent<VignettaShowerView>();
		}
			
		if(vignettaAnimView == null)
		{
			vignettaAnimView = GetComponent<IVignettaAnim>();
		}

		if(vignettaMeshRenderer == null)
		{
			vignettaMeshRenderer = GetComponentsInChildren<MeshRenderer>();
		}

		if(textField == null)
		{
			textField = GetComponentInChildren<Text>();
		}
	}

	public void showVignetta()
	{
		getComponents();

		shownBeforeStart = true;
		changeVignettaSortingLayer(WORKING_SORTINGLAYER);
		
		textField.text = vignettaShowerView.getTextToShow();

		vignettaAnimView.EnterInScene();
		Waller.AnimationStarted(IDAnimations.A12_VIGNETTA_IN_SCENE);
	}

	private void changeVignettaSortingLayer(int sortingLayer)
	{
		for(int i = 0; i < vignettaMeshRenderer.Length; i++)
		{
			vignettaMeshRenderer[i].sortingLayerID = sortingLayer;
		}
	}

	public void hideVignetta()
	{
		// The callback is set before every exit because the anim view clears it after use.
		vignettaAnimView.setOnExitFromSceneCallback(vignettaExitFromSceneFinishedNow);
		vignettaAnimView.ExitFromScene();
	}

	private void vignettaExitFromSceneFinishedNow()
	{
		resettingFields();

		Waller.AnimationEnded(IDAnimations.A12_VIGNETTA_IN_SCENE);
	}

	private void resettingFields()
	{
		textField.text = string.Empty;
		changeVignettaSortingLayer(RESTING_SORTINGLAYER);
	}

}
