/*
 * Connects panel signals to PanelStackControllerView. An entering panel's Transform is handed to
 * PreShowPanelOperation. An exit signal pops the stack, whatever name it carries.
 * ThrowLastPanelEnteredDDDSignal and ExitButtonOfPanelPressedSignal both ask the top panel to
 * leave. Listeners live between OnRegister and OnRemove.
 */
using UnityEngine;
using System;
using strange.extensions.mediation.impl;

public class PanelStackControllerMediator : Mediator
{

    [Inject] public PanelStackControllerView	panelStackControllerView	{ get; set; }

    [Inject] public PanelEnteredInSceneDDDSignal	panelEnteredInSceneDDDSignal	{ get; set; }
    [Inject] public PanelExitedFromSceneDDDSignal	panelExitedFromSceneDDDSignal	{ get; set; }
    [Inject] public ThrowLastPanelEnteredDDDSignal 	throwLastPanelEnteredDDDSignal	{ get; set; }
    [Inject] public ExitButtonOfPanelPressedSignal	exitButtonOfPanelPressedSignal	{ get; set; }

	public override void OnRegister()
	{
		panelEnteredInSceneDDDSignal.AddListener(new Action<Transform>(PanelEnteredInScene));
		panelExitedFromSceneDDDSignal.AddListener(new Action<string>(PanelExitedFromScene));
		throwLastPanelEnteredDDDSignal.AddListener(new Action(throwLastPanelEntered));
		// Both signals share one handler, so a panel's exit button and an explicit request act the
		// same way.
		exitButtonOfPanelPressedSignal.AddListener(new Action(throwLastPanelEntered));
	}

	public override void OnRemove()
	{
		// Each new delegate wraps the same method and instance as the one added in OnRegister, and
		// C# delegates with equal target and method compare equal.
		panelEnteredInSceneDDDSignal.RemoveListener(new Action<Transform>(PanelEnteredInScene));
		panelExitedFromSceneDDDSignal.RemoveListener(new Action<string>(PanelExitedFromScene));
		throwLastPanelEnteredDDDSignal.RemoveListener(new Action(throwLastPanelEntered));
		exitButtonOfPanelPressedSignal.RemoveListener(new Action(throwLastPanelEntered));
	}

	private void PanelEnteredInScene(Transform panel)
	{
		panelStackControllerView.PreShowPanelOperation(panel);
	}

	private void PanelExitedFromScene(string panelName)
	{
		// The name is ignored: ExitPanelOperation always pops the top, so panels are expected to
		// exit in the reverse order they entered.
		panelStackControllerView.ExitPanelOperation();
	}

	private void throwLastPanelEntered()
	{
		panelStackControllerView.throwLastPanelEntered();

	}
}
