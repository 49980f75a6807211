/*
 * Drives a background layer under panels. The Animator bool "Activated" shows or hides it, and its
 * Button and myImage4Button decide whether a tap on it closes the option panel. The mediator
 * switches it on toggle signals; the panel-entered and no-more-panels signals switch it through
 * listeners attached 0.1 seconds after each enable. Each switch re-dispatches
 * UNICO_OPTION_PANEL_INSIDE_BUTTONS, OFF when the layer turns on and ON when it turns off.
 * OnDisable detaches the listeners, cancels any pending attach and resets the layer at once.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using UnityEngine.UI;
using ObreMex.SuperInvoke;


public class UnicoLayerUnderPanelsView : ToggleeView {

	const int ORDER_CHILD_IMG4TOUCH = 0;

	Animator animator;

	Button myButton;
	public Image myImage4Button;

	Image thisComponentImage;

	Color thisComponentImageDefaultColorState;


	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{get;set;}

	[Inject]
	public PanelEnteredInSceneDDDSignal panelEnteredInSceneDDDSignal{get;set;}

	[Inject]
	public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal{get;set;}

	/// <summary>
	/// True from OnEnable until OnDisable. Only EnableItAsButton and DisableItAsButton check it;
	/// the panel-signal handlers do not.
	/// </summary>
	bool isAlive;

	/// <summary>
	/// Tags the delayed listener attach so OnDisable and OnDestroy can cancel it with
	/// SuperInvoke.Kill.
	/// </summary>
	SuperInvokeTag siTag;

	public void init(){
		goToggleeName = GOToggleeName.UNICO_OPTION_BUTTON;
	}

	protected override void Awake(){
		base.Awake ();

		animator = GetComponent<Animator> ();

		myButton = GetComponent<Button> ();
		thisComponentImage = GetComponent<Image> ();

		// Alpha is 0; DisableIstantly writes this colour into this object's Image.
		thisComponentImageDefaultColorState = new Color (255, 255, 255, 0);
	}

	public void OnEnable(){
		isAlive = true;
		siTag = SuperInvoke.CreateTag ();
		// A new tag is made on every enable, so Kill cancels only this enable's pending attach.
		SuperInvoke.Run (addListenerDelayed,0.1f,siTag);
	}

	void addListenerDelayed(){
		panelEnteredInSceneDDDSignal.AddListener (enableItCofPanelEntered);

		noMorePanelsInSceneDDDSignal.AddListener (disableItCofNoMorePanels);
	}
	
	public void OnDisable(){
		isAlive = false;
		panelEnteredInSceneDDDSignal.RemoveListener (enableItCofPanelEntered);

		noMorePanelsInSceneDDDSignal.RemoveListener (disableItCofNoMorePanels);

		// Cancelling here stops a still-pending attach from adding listeners after the view is
		// disabled.
		SuperInvoke.Kill (siTag);

		DisableIstantly ();
	}

	protected override void OnDestroy(){
		SuperInvoke.Kill (siTag);
	}

	public void onTap(){
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL, ToggleState.OFF);
	}

	/// <summary>
	/// Tappable form: the background turns on and both the button image and the Button are enabled.
	/// Nothing happens while isAlive is false.
	/// </summary>
	public void EnableItAsButton(){
		if (isAlive) {
			// Imposta l'animazione che rende attivo il background
			animator.SetBool ("Activated", true);

			myImage4Button.enabled = true;
			myButton.enabled = true;

			// Dico che non ci sono altri panel
			toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTONS, ToggleState.OFF);
		}
	}

	public void DisableItAsButton(){
		if (isAlive) {
			// Imposta l'animazione che disattiva il background
			animator.SetBool ("Activated", false);
			
			myImage4Button.enabled = false;
			
			myButton.enabled = false;

			// Dico che non ci sono altri panel
			toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTONS, ToggleState.ON);
		}
	}

	/// <summary>
	/// The background turns on but stays untappable; the Transform argument is not read.
	/// </summary>
	public void enableItCofPanelEntered(Transform panelHereInutile){
		// Imposta l'animazione che rende attivo il background
		animator.SetBool ("Activated", true);

		myImage4Button.enabled = false;
		myButton.enabled = false;

		// Dico che c'e' almeno un panel
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTONS, ToggleState.OFF);
	}

	public void disableItCofNoMorePanels(){
		// Imposta l'animazione che disattiva il background
		animator.SetBool ("Activated", false);
		
		myButton.enabled = false;
		myImage4Button.enabled = false;

		// Dico che non ci sono altri panel
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTONS, ToggleState.ON);
	}

	private void DisableIstantly(){
		// Resets without animating: the image becomes transparent and disabled, both buttons are
		// switched off, and INSIDE_BUTTONS is sent ON. Any component still null is fetched again
		// first.
		if (thisComponentImage == null) {
			thisComponentImage = GetComponent<Image> ();
		}

		thisComponentImage.color = thisComponentImageDefaultColorState;
		thisComponentImage.enabled = false;

		DisableMyButton ();

		if (myImage4Button == null) {
			myImage4Button = GetComponentInChildren<Image> ();
		}

		if (myImage4Button != null) {
			myImage4Button.enabled = false;
		}

		// Comunico anche che non ci sono panel aperti
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL_INSIDE_BUTTONS, ToggleState.ON);
	}

	private void DisableMyButton(){
		if (myButton != null) {
			myButton.enabled = false;
		}
	}
}
