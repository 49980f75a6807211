/*
 * Panel behaviour that starts when the panel enters the scene and stops when it is disabled. Until
 * then it keeps firing a flash animation and setting a random face, each on its own random timer.
 */
using UnityEngine;
using System;
using ObreMex.SuperInvoke;

public class BraretraAfterGpPreBraretraPanel : MonoBehaviour {

	private const float animRandomTimeLow = 0.1f;
	private const float animRandomTimeHigh = 0.9f;

	private const float animRandomTimeFaceLow = 1.2f;
	private const float animRandomTimeFaceHigh = 2f;
	
	public Animator flashAnimator;
	public ExpressionNumeManagerView expressionNumeManagerView;

	private GeneralPanelAnimatorController gpac;
	private SuperInvokeTag tag4Kill;

	private void Awake ()
	{
		gpac = GetComponent<GeneralPanelAnimatorController>();
		tag4Kill = SuperInvoke.CreateTag();
		// Both loops start from the panel controller's enter event, so nothing runs until the
		// panel is shown.
		gpac.onEnterInScene += StartFlashAnim;
		gpac.onEnterInScene += StartRandomization;
	}
	
	private void OnDisable ()
	{
		if(gpac.onEnterInScene != null)
		{
			gpac.onEnterInScene -= StartRandomization;
			gpac.onEnterInScene -= StartFlashAnim;

			SuperInvoke.Kill(tag4Kill);
		}
	}

	private void StartFlashAnim()
	{
		flashAnimator.SetTrigger("Start");

		// Reschedules itself after 0.1 to 0.9 seconds under tag4Kill, so a single Kill of that tag
		// stops both loops.
		SuperInvoke.Run(StartFlashAnim, UnityEngine.Random.Range(animRandomTimeLow, animRandomTimeHigh), tag4Kill);
	}

	private void StartRandomization()
	{
		expressionNumeManagerView.setRandomFace();

		SuperInvoke.Run(StartRandomization, UnityEngine.Random.Range(animRandomTimeFaceLow, animRandomTimeFaceHigh), tag4Kill);
	}
}
