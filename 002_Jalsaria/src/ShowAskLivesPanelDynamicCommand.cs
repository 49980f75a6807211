/*
 * Creates the ask-lives panel through the scene's panel spawner and fills it with the logged
 * user's friends if it is not yet initialized. It then shows the panel.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ShowAskLivesPanelDynamicCommand : Command
{
    private AskLivesPanelView askLivesPanelView;

    public ShowAskLivesPanelDynamicCommand() { }

    public override void Execute()
    {
        var commonPanelSpawner = GameObject.Find("PANELS_SPAWN_STRUCTURE_SERPE")
            .GetComponent<CommonPanelSpawnerView>();

        var spawnedPanel = commonPanelSpawner.onlyCreateIt("ASK_LIVES_PANEL");

        askLivesPanelView = spawnedPanel.GetComponent<AskLivesPanelView>();
        
        // An already initialized panel keeps its rows, so they are not spawned twice.
        if (!askLivesPanelView.Initialized)
        {
            askLivesPanelView.Initialize(FbManager.LoggedUser.Friends);
        }
        commonPanelSpawner.showLastPanelCreated(true);
    }
}
