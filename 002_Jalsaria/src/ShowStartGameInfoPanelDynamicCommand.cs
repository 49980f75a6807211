/*
 * Finds the spawner tagged PanelSpawnStructure and creates the start-game info panel without
 * showing it. It then initializes the view and places the current level's target, and only then
 * shows the last created panel, so the panel appears already configured.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ShowStartGameInfoPanelDynamicCommand : Command {
    #region DEPENDENCIES
    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
    #endregion


    public override void Execute() {
        CommonPanelSpawnerView panelSpawner = GameObject.FindWithTag("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView>();
        Transform spawnedPanelOnlyCreatedNow = panelSpawner.onlyCreateIt("UnatantumPanels/OnlyGPPanels/START_GAME_INFO_TARGET_PANEL");
        StartGameInfoPanelView startGameInfoPanelView = spawnedPanelOnlyCreatedNow.GetComponent<StartGameInfoPanelView>();
        startGameInfoPanelView.Init();
        startGameInfoPanelView.TargetInPreplayPutter.SetTargetInScene(currentLevelInfoModel.LevelNumber);
        panelSpawner.showLastPanelCreated(true);
    }
}
