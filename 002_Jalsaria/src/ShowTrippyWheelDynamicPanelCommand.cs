/*
 * Finds the panel spawner by tag and creates the trippy wheel panel without showing it. Then,
 * through FrameSkipper.Skip, it fills the panel from the wheel model (gifts, lock state, spin
 * availability) and shows it.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class ShowTrippyWheelDynamicPanelCommand : Command
{
	[Inject]
	public ITrippyWheelModel trippyWheelModel
	{
		get;
		set;
	}

	public override void Execute ()
	{
		CommonPanelSpawnerView commonPanelSpawner = GameObject.FindWithTag ("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView> ();
		Transform spawnedPanelTransform = commonPanelSpawner.onlyCreateIt ("TRIPPY_WHEEL_PANEL_NOCU");
		TrippyWheelPanelView trippyWheelPanelView = spawnedPanelTransform.GetComponent<TrippyWheelPanelView>();

		FrameSkipper.Skip (() => {
			trippyWheelPanelView.InitializeWheelStuff(trippyWheelModel.GetGifts(), trippyWheelModel.IsWheelLocked(), trippyWheelModel.IsSpinAvailable());
			commonPanelSpawner.showLastPanelCreated(true);
		});
	}
}
