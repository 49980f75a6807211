/*
 * Back button of the option panel. A tap first closes the option panel, then acts by scene: it
 * requests SETTINGS_PANEL_NOCU in LEVEL_STREAM, sends the back-pressed signal in SERPE_WORLD, or
 * requests SURE_WANNA_EXIT_GP_PANEL_NOCU in GUITAR_PLAY. Other scenes get only the close.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;

public class UnicoOptionBackButtonMView : View{

	[Inject]
	public ShowPanelSignal showPanelSignal{get;set;}

	[Inject]
	public OptionsPanelSerpeBackButtonPressedDDDSignal optionsPanelSerpeBackButtonPressedDDDSignal{get;set;}

	[Inject]
	public IGameFlowModel GameFlowModel{get;set;}

	[Inject]
	public ToggleStateDDDSignal toggleStateDddSignal{get;set;}


	public void onTap(){
		toggleStateDddSignal.Dispatch (GOToggleeName.UNICO_OPTION_PANEL, ToggleState.OFF);

		specificSceneOperations ();
	}

	void specificSceneOperations(){
		switch(GameFlowModel.CurrentScene){
		case SceneType.LEVEL_STREAM:
			showPanelSignal.Dispatch ("SETTINGS_PANEL_NOCU");
			break;

		case SceneType.SERPE_WORLD:
			optionsPanelSerpeBackButtonPressedDDDSignal.Dispatch ();
			break;

		case SceneType.GUITAR_PLAY:
			showPanelSignal.Dispatch ("SURE_WANNA_EXIT_GP_PANEL_NOCU");
			break;
		}
	}
}
