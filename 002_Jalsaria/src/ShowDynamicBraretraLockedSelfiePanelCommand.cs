/*
 * Builds the locked-selfie panel for a level, fills in its boss target and then shows it.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class ShowDynamicBraretraLockedSelfiePanelCommand : Command {

	[Inject]
	public int levelNumber {get;set;}

	public override void Execute ()
	{
		CommonPanelSpawnerView panelSpawnerView = GameObject.FindWithTag("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView>();
		// The panel is created without being shown, so it can be set up before
		// showLastPanelCreated displays it.
		Transform panelTransform = panelSpawnerView.onlyCreateIt("UnatantumPanels/BraretraPanels/BRARETRA_LOCKED_SELFIE_PANEL");
		BraretraLockedSelfiePanelView braretraLockedSelfiePanelView = panelTransform.GetComponent<BraretraLockedSelfiePanelView>();

		braretraLockedSelfiePanelView.SetUpLevelNumber (levelNumber);

		panelSpawnerView.showLastPanelCreated(true);
	}
}
