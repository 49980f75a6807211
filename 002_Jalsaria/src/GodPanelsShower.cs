/*
 * Opens the god-powers debug panel by dispatching ShowPanelSignal with a fixed path. It is reached
 * by Left Shift plus G or, through EasyTouch, by a two-finger swipe ending downward. Both routes
 * require ActiveGodPowers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class GodPanelsShower : View
{
	public bool ActiveGodPowers = false;

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	protected override void Start()
	{
		// The flag is read once here, so turning it on later enables only the keyboard route, not
		// the swipe.
		if (ActiveGodPowers)
			SubscribeGesture ();
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKey (KeyCode.LeftShift) && Input.GetKeyDown (KeyCode.G)) 
		{
			OnUnityEditorGesture ();
		}
	}

	private void OnUnityEditorGesture()
	{
		if (ActiveGodPowers)
			ShowGodPowersPanel();
	}

	/// <summary>
	/// Pressione due dita e swipe verso il basso
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	private void OnSwipeEnd(HedgehogTeam.EasyTouch.Gesture gesture)
	{
		if (ActiveGodPowers && gesture.swipe == EasyTouch.SwipeDirection.Down) 
			ShowGodPowersPanel ();
	}

	private void ShowGodPowersPanel()
	{
		showPanelSignal.Dispatch ("DebugPurpose/GeneralGodPowersPanel");
	}

	void SubscribeGesture()
	{
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd2Fingers += OnSwipeEnd;
	}
}
