/*
 * Keeps a stack of on-screen panels so the newest one gets input and draws on top. When a panel
 * enters, the previous top's buttons are disabled, or the new panel's buttons are enabled if it is
 * the first. The panel is then pushed, and a sorting layer named after the new count is applied to
 * it through SortingLayerChanger and to its Canvas. On exit the top is popped, then either the
 * next panel's buttons are re-enabled or NoMorePanelsInSceneDDDSignal fires at zero. The count is
 * mirrored into a static property, and the last instance to Awake is kept in a static field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

[RequireComponent (typeof(ButtonsStateToggler))]
[RequireComponent (typeof(SortingLayerChanger))]
public class PanelStackControllerView : View
{
	private const int NUMBER_OF_PANEL_LAYERS = 5;


	private ButtonsStateToggler	buttonsStateToggler;
	private SortingLayerChanger sortingLayerChanger;
	/// <summary>
	/// Backing value for numberOfPanelsInScene; writes go through that property so
	/// NumOfPanelInScene stays equal.
	/// </summary>
	int numOfPanelValue=0;
	Stack<Transform> stackPanel;

	/// <summary>
	/// Overwritten by each Awake, so it refers to the most recent instance.
	/// </summary>
	private static PanelStackControllerView PanelStackControllerViewInstance;

	[Inject] public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal { get; set; }

	protected override void Awake ()
	{
		base.Awake();
		PanelStackControllerViewInstance = this;
		stackPanel = new Stack<Transform>();
		numberOfPanelsInScene = 0;
		buttonsStateToggler = GetComponent<ButtonsStateToggler>();
		sortingLayerChanger = GetComponent<SortingLayerChanger>();
	}

	public void PreShowPanelOperation(Transform panelToShow)
	{
		// Must run before AddPanelToStack so that Peek still returns the previous top, and so the
		// zero check sees the count before this panel.
		EnableOnlyItsTouch (panelToShow);
		AddPanelToStack (panelToShow);
		// Runs after the count is increased, so the first panel gets "PanelLayer1".
		MakeItVisibleAboveAllThings(panelToShow);
	}

	public void ExitPanelOperation()
	{
		// Popping an empty stack throws InvalidOperationException, so every exit must match an
		// earlier entry.
		numberOfPanelsInScene--;
		stackPanel.Pop();
		if(numberOfPanelsInScene==0)
		{
			noMorePanelsInSceneDDDSignal.Dispatch();
		}
		else
		{
			// Re-enables input on the panel that is now on top.
			buttonsStateToggler.EnableAllButtonsInGO (stackPanel.Peek());
		}
	}

	private void AddPanelToStack(Transform panelToShow)
	{
		numberOfPanelsInScene++;
		stackPanel.Push(panelToShow);
	}

	private void EnableOnlyItsTouch(Transform panelToShow)
	{
		if (numberOfPanelsInScene == 0)
		{
			buttonsStateToggler.EnableAllButtonsInGO (panelToShow);
		}
		else
		{
			// The new panel's own buttons are left as they are here; only the panel below loses
			// input.
			buttonsStateToggler.DisableAllButtonsInGO(stackPanel.Peek());
		}
	}
		
	private void MakeItVisibleAboveAllThings(Transform panelToShow)
	{
		string firstFreePanelSortingLayer = GetFirstFreePanelSortingLayer();
		sortingLayerChanger.ChangeAllSpriteSortingLayer			(panelToShow,firstFreePanelSortingLayer);
		sortingLayerChanger.ChangeAllParticleSystemSortingLayer	(panelToShow,firstFreePanelSortingLayer);
		sortingLayerChanger.ChangeAllSpriteRendererSortingLayer	(panelToShow,firstFreePanelSortingLayer);
		Canvas panelCanvas = panelToShow.GetComponent<Canvas>();
		// Panels without a Canvas get only the renderer changes above.
		if(panelCanvas!=null)
		{
			panelCanvas.overrideSorting = true;
			panelCanvas.sortingLayerName = firstFreePanelSortingLayer;
		}		
	}

	private string GetFirstFreePanelSortingLayer()
	{
		string firstFreePanelSortingLayer;
		// Example: with three panels on screen the third gets "PanelLayer3"; a sixth panel throws.
		switch(numberOfPanelsInScene)
		{
			case 1:
				firstFreePanelSortingLayer = "PanelLayer1";
			break;
			case 2:
				firstFreePanelSortingLayer = "PanelLayer2";
			break;
			case 3:
				firstFreePanelSortingLayer = "PanelLayer3";
			break;
			case 4:
				firstFreePanelSortingLayer = "PanelLayer4";
			break;
			case 5:
				firstFreePanelSortingLayer = "PanelLayer5";
			break;
			default:
				throw new System.Exception("No more free panel sorting later");
		}
		return firstFreePanelSortingLayer;
	}

	public static PanelStackControllerView GetInsance()
	{
		return PanelStackControllerViewInstance;
	}

	public static int NumOfPanelInScene
	{get; private set;}

	private int numberOfPanelsInScene
	{
		get
		{
			return numOfPanelValue;
		}
		set
		{
			numOfPanelValue = value;
			NumOfPanelInScene = value;
		}
	}

	public bool atLeastAPanelInScene()
	{
		return numberOfPanelsInScene !=0;
	}

	/// <summary>
	/// Only starts the top panel's exit animation. The stack shrinks later, when ExitPanelOperation
	/// runs.
	/// </summary>
	public void throwLastPanelEntered()
	{
		if(atLeastAPanelInScene()){
			Transform last = stackPanel.Peek();
			last.GetComponent<GeneralPanelAnimatorController>().exitFromScene();
		}
	}

	public Transform GetLastPanel()
	{
		// Returns null instead of throwing when the stack is empty.
		Transform last = null;
		if(atLeastAPanelInScene()){
			last = stackPanel.Peek();
		}
		return last;
	}
}
