/*
 * Holds the inspector settings for one tutorial moment and turns them into a
 * TutMomentParamStructure on request. EasyEditor attributes group the fields and show or hide them
 * based on the checkboxes and the vignetta id. GetMoment picks exactly one start trigger, then
 * adds each optional feature whose checkbox is set.
 */
using Scripts.Tutorial.Models.Structures;
using UnityEngine;
using UnityEngine.UI;
using EasyEditor;
using strange.extensions.signal.impl;

public class TutEditorMomentView : MonoBehaviour {
	/// <summary>
	/// Shown only while neither the turn checkbox nor the time checkbox is set, because either of
	/// those replaces this trigger.
	/// </summary>
	[Visibility("showTutorialTriggerField")]
	[Inspector(group = "Start Trigger")]
	public TutorialTriggerID tutorialTrigger;
	/// <summary>
	/// The turn and time checkboxes hide each other, so setting one removes the other from view.
	/// </summary>
	[Visibility(id = "SET_StartTriggetByTime", value = false)]
	public bool SET_StartTriggerByTurn;
	[Visibility(id = "SET_StartTriggerByTurn", value = true)]
	public int turn;

	[Visibility(id = "SET_StartTriggerByTurn", value = false)]
	public bool SET_StartTriggetByTime;
	[Visibility(id = "SET_StartTriggetByTime", value = true)]
	public float startTime;

	[Visibility("isVignettaActive")]
	public Text testo;

	[Inspector(group = "Moving Limitations")]
	public bool DisableTouch;

	/// <summary>
	/// Sets mano and limitations from the same start and destination; the next group sets them
	/// independently.
	/// </summary>
	public bool SET_ManoAndLimitaions;
	[Visibility(id = "SET_ManoAndLimitaions", value = true)]
	public GameplayElement partenzaManoAndLimit;
	[Visibility(id = "SET_ManoAndLimitaions", value = true)]
	public GameplayElement destinazioneManoAndLimit;

	[Inspector(group = "Separate Moving Limitations")]
	public bool SET_OnlyMano;
	[Visibility(id = "SET_OnlyMano", value = true)]
	public GameplayElement partenzaMano;
	[Visibility(id = "SET_OnlyMano", value = true)]
	public GameplayElement destinazioneMano;

	public bool SET_OnlyLimitations;
	[Visibility(id = "SET_OnlyLimitations", value = true)]
	[Tooltip("Unico posto toccabile e/o draggabile. Tutto il resto della board non e' toccabile/interattibile.")]
	public GameplayElement partenzaLimitazione;
	[Visibility(id = "SET_OnlyLimitations", value = true)]
	[Tooltip("Unico posto in cui sara' possibile draggare elemento. Tutto il resto della board non e' toccabile/interattibile.")]
	public GameplayElement destinazioneLimitazione;

	[Inspector(group = "Others")]
	public bool SET_highlight;
	[Visibility(id = "SET_highlight", value = true)]
	public GameplayElement[] elementsToHighlight;

	public bool SET_highlightWithArrow;
	[Visibility(id = "SET_highlightWithArrow", value = true)]
	public Direction arrowDirection;
	[Visibility(id = "SET_highlightWithArrow", value = true)]
	public HighlitableElement element;

	public bool SET_SpecificOperation;
	public Signal operation;

	public bool SET_TutorialFakeAnimation;

	[Inspector(group = "Shape & Text")]
	public IDVignetta idVignetta = IDVignetta.TONDA;

	/// <summary>
	/// This is one instance per component, and each GetMoment call writes into this same object and
	/// returns it.
	/// </summary>
	private TutMomentParamStructure momentParams = new TutMomentParamStructure();

	private bool showTutorialTriggerField()
	{
		return !SET_StartTriggerByTurn && !SET_StartTriggetByTime;
	}

	private bool isVignettaActive()
	{
		return idVignetta != IDVignetta.NONE;
	}

	/// <summary>
	/// The start trigger is chosen by priority: turn, then time, then SPECIFICTRIGGER, then the
	/// plain tutorialTrigger value. The optional features after it are independent of one another.
	/// </summary>
	public TutMomentParamStructure GetMoment()
	{
		if(SET_StartTriggerByTurn)
		{
			momentParams.SetStartTriggerByTurn(turn);
		} 
		else if (SET_StartTriggetByTime)
		{
			momentParams.SetStartTriggerByTime(startTime);
		}
		else if (tutorialTrigger == TutorialTriggerID.SPECIFICTRIGGER) 
		{
			// Requires a component implementing ITutSpecificTrigger on this same GameObject.
			Signal specificTriggerSignal = this.GetComponent<ITutSpecificTrigger>().getSignalTrigger();
			momentParams.SetSpecificTrigger(specificTriggerSignal);
		}
		else 
		{
			momentParams.SetStartTrigger(tutorialTrigger);
		}

		// The vignetta is added whenever a Text is assigned, without checking idVignetta.
		if(testo != null)
		{
			momentParams.SetVignetta(idVignetta, testo.text);
		}
		if(DisableTouch)
		{
			momentParams.DisableTouchForThisTutorialMoment();
		}
		if(SET_ManoAndLimitaions)
		{
			momentParams.SetManoAndSameLimitations(partenzaManoAndLimit, destinazioneManoAndLimit);
		}
		if(SET_OnlyMano)
		{
			momentParams.SetMano(partenzaMano, destinazioneMano);
		}
		if(SET_OnlyLimitations)
		{
			// Passed as a two-element array, start first and destination second.
			momentParams.SetLimitazioni( new GameplayElement[2]{partenzaLimitazione, destinazioneLimitazione});
		}
		if(SET_SpecificOperation)
		{
			// Overwrites the public operation field with the signal from this object's
			// ITutSpecificOperation component.
			operation = this.GetComponent<ITutSpecificOperation>().GetOperation();
			momentParams.SetSpecificCommandOperation(operation);
		}
		if(SET_highlight)
		{
			momentParams.SetHighlightElements(elementsToHighlight);
		}
		if(SET_highlightWithArrow)
		{
			momentParams.SetHighlightWithArrow(element, arrowDirection);
		}
		if(SET_TutorialFakeAnimation)
		{
			momentParams.ActivateTutorialFakeAnimation();
		}
		return momentParams;
	}
}
