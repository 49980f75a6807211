/*
 * Creates the lives panel through the spawner found by the PanelSpawnStructure tag and fills it
 * with the current lives count, state and timer text from the models. The panel is filled before
 * showLastPanelCreated, so it appears already set up.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class ShowLivesPanelDynamicCommand : Command
{
    [Inject]
    public ILivesModel livesModel { get; set; }
    [Inject]
    public ITimerLivesModel timerLivesModel { get; set; }

    public override void Execute()
    {        
        CommonPanelSpawnerView commonPanelSpawnerView = GameObject.FindWithTag("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView>();

        Transform livesPanel = commonPanelSpawnerView.onlyCreateIt("LIVES_PANEL_FB_NOCU");

        LivesPanel_FB_View livesPanelFB_VIew = livesPanel.GetComponent<LivesPanel_FB_View>();

        int currentLives = livesModel.getCurrentLives();
        LivesStateID livesState = livesModel.getLivesState();
        string currentTime = timerLivesModel.getCurrentTime();

        livesPanelFB_VIew.setUpPanel(currentLives, livesState);
        livesPanelFB_VIew.OnTimeUpdate(currentTime);

        commonPanelSpawnerView.showLastPanelCreated(true);

    }
}
