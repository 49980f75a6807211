/*
 * Dispatches the play-button signal when the release animation ends, but only if a tap was
 * recorded, and only once per tap.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class PlayButtonView : View , IButton
{

	bool isTapped = false;

	[Inject]
	public MainScreenPlayButtonTappedDDDSignal mainScreenPlayButtonTappedDDDSignal{ get; set; }

	public void init()
	{
		
	}

	public void onTap()
	{
		isTapped = true;
	}

	public void ButtonReleasedAnimationEnded()
	{
		if (isTapped == true) 
		{
			isTapped = false;
			mainScreenPlayButtonTappedDDDSignal.Dispatch ();
		}
	}

}
