/*
 * Opens the target info panel for the injected level number. It picks the panel spawner by the
 * current scene and creates TARGET_INFO_PANEL hidden. It fills the description through the
 * TargetDescriptionPutterInInfoPanel among the panel's children, then shows the last created
 * panel.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class ShowTargetInfoPanelDynamicCommand : Command {

	CommonPanelSpawnerView commonPanelSpawnerView;
	Transform targetInfoPanel;

	public ShowTargetInfoPanelDynamicCommand(){

	}

	[Inject]
	public int levelNumber{get;set;}

	[Inject]
	public IGameFlowModel GameFlowModel{get;set;}

	public override void Execute ()
	{
		OnlyCreate ();

		targetInfoPanel.GetComponentInChildren<TargetDescriptionPutterInInfoPanel> ().SetTargetDescription (levelNumber);

		commonPanelSpawnerView.showLastPanelCreated (true);
	}

	void OnlyCreate(){
		GameObject commonPanelSpawnerGO = null;
		// Only SERPE_WORLD and GUITAR_PLAY are mapped to a spawner object here.
		if (GameFlowModel.CurrentScene == SceneType.SERPE_WORLD) {
			commonPanelSpawnerGO = GameObject.Find ("PANELS_SPAWN_STRUCTURE_SERPE");
		} else if (GameFlowModel.CurrentScene == SceneType.GUITAR_PLAY) {
			commonPanelSpawnerGO = GameObject.Find ("PANELS_SPAWN_STRUCTURE_GP");
		}

		commonPanelSpawnerView = commonPanelSpawnerGO.GetComponent<CommonPanelSpawnerView> ();

		targetInfoPanel = commonPanelSpawnerView.onlyCreateIt ("TARGET_INFO_PANEL");
	}

}
