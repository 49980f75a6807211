/*
 * Booster button shown during play. A tap, or a drag that starts on it, plays a short punch scale
 * and asks for the buy panel of mtBoosterID. Enable and Disable tie the static drag-start
 * subscription to the object's activation.
 */
using GamePushing;
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;
using HedgehogTeam.EasyTouch;

public class MTButtonInGPView : View {

	public IDBoosterInGp mtBoosterID;

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public ShowDynamicBoosterBuyPanelSignal showDynamicBoosterBuyPanelSignal {get;set;}

	public void onTap()
	{
		PunchMT();
		showDynamicBoosterBuyPanelSignal.Dispatch(mtBoosterID);
	}

	public void OnDragStart( Gesture gesture )
	{
		// if the finger is on the object of this script
		if( gesture.pickedObject!= null  && gesture.pickedObject.name == this.gameObject.name)
		{
			PunchMT();
			showDynamicBoosterBuyPanelSignal.Dispatch(mtBoosterID);
		}
	}

	/// <summary>
	/// Also drops the handler when the object is turned off by other means; removing a handler that
	/// is absent does nothing.
	/// </summary>
	void OnDisable()
	{
		EasyTouch.On_DragStart -= OnDragStart;
	}

	public void Enable()
	{
		gameObject.SetActive (true);
		EasyTouch.On_DragStart += OnDragStart;
	}

	public void Disable()
	{
		EasyTouch.On_DragStart -= OnDragStart;
		gameObject.SetActive (false);
	}

	void PunchMT()
	{
		var seq = DOTween.Sequence();
		// Scales to 1.2, then 0.95, then back to 1 over 0.18 seconds.
		seq.Append(transform.DOScale(new Vector2(1.2f,1.2f), 0.1f))
			.Append(transform.DOScale(new Vector2(0.95f,0.95f), 0.05f))
			.Append(transform.DOScale(new Vector2(1.0f,1.0f), 0.03f));
		
	}


}
