/*
 * Base for tappable main-screen characters. Subclasses build their animation in Start and play it
 * from StartAnimation. While enabled it listens for EasyTouch touch starts, and a touch on this
 * object restarts the sequence tagged groupID. Disabling unsubscribes and kills that sequence.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using HedgehogTeam.EasyTouch;

public abstract class MainScreenFloatingNume : View 
{

	protected SuperInvokeTag groupID = SuperInvoke.CreateTag();

	protected abstract void CreateAnimation ();

	protected abstract void StartAnimation ();
	
	protected override void Start()
	{
		CreateAnimation ();
	}
		
	void OnEnable()
	{
		SubrscribeGesture ();
	}

	void OnDisable()
	{
		UnSubscribeGesture ();
		SuperInvoke.Kill (groupID);
	}

	private void SubrscribeGesture()
	{
		EasyTouch.On_TouchStart += OnSimpleTap;
	}

	private void UnSubscribeGesture()
	{
		EasyTouch.On_TouchStart -= OnSimpleTap;
	}

	private void OnSimpleTap(Gesture gesture)
	{
		if (gesture.GetCurrentPickedObject (false) == this.gameObject) 
		{
			// Killing first cancels the pending steps of a previous run before the new one starts.
			SuperInvoke.Kill (groupID);
			StartAnimation ();
		}
	}

}
