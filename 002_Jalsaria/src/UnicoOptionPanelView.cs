/*
 * Option panel that opens and closes through animator triggers. showIt and hideIt act only while
 * the GameObject is active, no animation is running and the panel is in the opposite state. Each
 * then marks an animation as running, signals UNICO_OPTION_BUTTON to the layer under panels, plays
 * a sound and flips IsOpened. The running mark clears on the animation event and on enable or
 * disable.
 */
using UnityEngine;
using UnityEngine.UI;


public class UnicoOptionPanelView : ToggleeView {

	private Animator animator;

	public Button FX_ICON_ACTIVE;
	public Button BGM_ICON_ACTIVE;
	public Button SettingsButtonGO;

	[Inject]
	public PlaySoundFxDDDSignal PlaySoundFxDddSignal{get;set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal{get;set;}

	public bool IsOpened{get; private set;}

	/// <summary>
	/// While this is true, show and hide requests are dropped, so repeated taps during an animation
	/// have no effect.
	/// </summary>
	public bool isAnimationPlaying{get;private set;}

	public bool isGOActive{get;private set;}

	protected override void Awake(){
		base.Awake ();

		animator = GetComponent<Animator> ();
	}

	public void init(){
		goToggleeName = GOToggleeName.UNICO_OPTION_PANEL;
	}

	public void showIt(){
		if(isGOActive == true && IsOpened == false && isAnimationPlaying == false){
			isAnimationPlaying = true;

			animator.SetTrigger ("EnterInScene");

			// Notify you are entering
			toggleStateDDDSignal.Dispatch (GOToggleeName.UNICO_OPTION_BUTTON, ToggleState.ON);

			// Play sound fx
			PlaySoundFxDddSignal.Dispatch ("OptionPanelEnter");

			IsOpened = true;
		}
	}

	public void hideIt(){
		if(isGOActive == true && IsOpened == true && isAnimationPlaying == false){
			isAnimationPlaying = true;
			animator.SetTrigger ("ExitFromScene");

			// Notify you are exiting
			toggleStateDDDSignal.Dispatch (GOToggleeName.UNICO_OPTION_BUTTON, ToggleState.OFF);

			// Play sound fx
			PlaySoundFxDddSignal.Dispatch ("OptionPanelExit");

			IsOpened = false;
		}
	}

	// Lo chiama Animation Event..
	void setAnimationStateToCompleted(){
		isAnimationPlaying = false;
	}

	public void abilitaInsideButtonsNow(){
		FX_ICON_ACTIVE.enabled = true;
		BGM_ICON_ACTIVE.enabled = true;
		SettingsButtonGO.enabled = true;
	}

	public void disabilitaInsideButtonsNow(){
		FX_ICON_ACTIVE.enabled = false;
		BGM_ICON_ACTIVE.enabled = false;
		SettingsButtonGO.enabled = false;
	}

	void OnEnable(){
		isGOActive = true;
		// Clearing the mark on enable and on disable stops an animation cut off by a disable from
		// blocking the next open.
		setAnimationStateToCompleted ();
	}

	void OnDisable(){
		setAnimationStateToCompleted ();
		isGOActive = false;
	}
}
