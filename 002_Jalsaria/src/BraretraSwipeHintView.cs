/*
 * Shows a swipe hint once, the first time Init finds the persisted flag unset. ShowHint saves the
 * flag, starts the Mano hint after a delay, fades in a blue background through
 * ToggleStateDDDSignal and shows the text child. It also counts horizontal EasyTouch swipes. The
 * hint hides after SwipeRequested such swipes or through HideImmediately, and both paths run only
 * while showing is true.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.Persistence;
using ObreMex;
using ObreMex.SuperInvoke;
using HedgehogTeam.EasyTouch;

public class BraretraSwipeHintView : View {

	/// <summary>
	/// The hint hides on the swipe where the count equals this value, that is on the second left or
	/// right swipe.
	/// </summary>
	private const int SwipeRequested = 2; 

	[Inject]
	public ShowManoTutorialDDDSignal showManoTutorialDddSignal{ get; set;}

	[Inject]
	public HideManoTutorialDDDSignal hideManoTutorialDddSignal{ get; set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{ get; set;}


	/// <summary>
	/// Child index of the text object. Awake and HideText both read child 0.
	/// </summary>
	private const int TextFicoOrder = 0;
	private GameObject textSwipeGO;


	/// <summary>
	/// Guards HideHint and HideImmediately, so the teardown and its dispatches run once per
	/// showing.
	/// </summary>
	private bool showing;

	private int numOfSwipe;

	protected override void Awake()
	{
		base.Awake ();

		textSwipeGO = transform.GetChild (TextFicoOrder).gameObject;
	}

	public void Init(){

		bool playerSeenHintBraretra;

		// The hint is shown only when the loaded flag is false.
		DeepSaver.Load (out playerSeenHintBraretra, "braretraSwipeHint2", "jovaregion");

		if (!playerSeenHintBraretra) {
			ShowHint ();
		}
	}

	public void ShowHint(){

		// The flag is saved before anything is shown, so a later Init skips the hint even if the
		// player never swipes.
		DeepSaver.Save<bool> (true, "braretraSwipeHint2", "jovaregion");

		showing = true;

		// The Mano hint starts after a 0.5 second delay, while the background and text appear at
		// once.
		SuperInvoke.Run (ShowManoHint, .5f);
		ShowBlue ();
		ShowText ();

		SubscribeEventsForHiding ();
	}

	public void HideHint(){

		if (showing) {
			HideMano ();
			HideBlue ();
			HideText ();

			showing = false;
		}
	}

	public void HideImmediately(){
		if (showing) {
			HideMano ();
			HideBlueImmediately ();
			HideText ();

			showing = false;
		}
	}

	private void ShowManoHint(){
		// Passes two points to ShowManoTutorialTO: x + 20 and x - 20, both at this object's y.
		showManoTutorialDddSignal.Dispatch (new ShowManoTutorialTO (new Vector3 (transform.position.x + 20, transform.position.y), new Vector3 (transform.position.x - 20, transform.position.y)));
	}

	private void ShowBlue(){
		toggleStateDddSignal.Dispatch (GOToggleeName.FADEBLUEBG_JOVASWIPEHINT, ToggleState.ON);
	}

	private void ShowText(){
		textSwipeGO.SetActive (true);
	}

	private void SubscribeEventsForHiding(){
		
		// HideMano removes this handler, so both hide paths stop the swipe counting.
		EasyTouch.On_SwipeEnd += OnSwipe;
	}

	private void OnSwipe(Gesture gestureInfo){
		// Only right and left swipes count; any other direction leaves numOfSwipe unchanged.
		if (gestureInfo.swipe == EasyTouch.SwipeDirection.Right || gestureInfo.swipe == EasyTouch.SwipeDirection.Left) {
			
			numOfSwipe++;

			if (numOfSwipe == SwipeRequested) {
				HideHint ();
			}
		}
	}

	private void HideMano(){
		EasyTouch.On_SwipeEnd -= OnSwipe;

		hideManoTutorialDddSignal.Dispatch ();
	}

	private void HideBlue(){
		toggleStateDddSignal.Dispatch (GOToggleeName.FADEBLUEBG_JOVASWIPEHINT, ToggleState.OFF);
	}

	private void HideBlueImmediately(){
		// Disables the FC_BlueBGView child directly, instead of dispatching the OFF toggle that
		// HideBlue uses.
		GetComponentInChildren<FC_BlueBGView> ().DisableIstantly ();
	}

	private void HideText(){
		// Re-reads child 0 when the cached reference is null.
		if (textSwipeGO == null) {
			textSwipeGO = transform.GetChild (TextFicoOrder).gameObject;
		}

		textSwipeGO.SetActive (false);
	}
}
