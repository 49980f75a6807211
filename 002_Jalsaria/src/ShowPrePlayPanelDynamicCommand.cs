/*
 * Builds and shows the preplay panel for the injected level number. It creates the panel hidden
 * through the CommonPanelSpawnerView on PANELS_SPAWN_STRUCTURE_SERPE. It then fills the level
 * number, target and stars and dispatches the friends-score footer signal for that level. Only
 * after that does it show the last created panel, so the panel appears already filled.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System;
using I2.Loc;

public class ShowPrePlayPanelDynamicCommand : Command {

	PreplayPanelView preplayPanelView;

	Transform prePlayPanelGO;

	DateTime initTime;

	CommonPanelSpawnerView commonPanelSpawnerView;

	public ShowPrePlayPanelDynamicCommand(){

	}

	[Inject]
	public int levelNumberFromPallino{get;set;}

	[Inject]
	public ITrippyLevelProgressModel trippyLevelProgressModel{get;set;}

	[Inject]
	public ShowFriendsScoreFooterSignal showFriendsScoreFooterSignal{get;set;}

	public override void Execute ()
	{
		onlyCreatePrePlayPanel ();
		setPanelStaticAndDynamicInfo ();

		showFriendsScoreFooterSignal.Dispatch (levelNumberFromPallino);

		commonPanelSpawnerView.showLastPanelCreated (true);

	}

	void onlyCreatePrePlayPanel(){
		commonPanelSpawnerView = GameObject
			.Find ("PANELS_SPAWN_STRUCTURE_SERPE")
				.GetComponent<CommonPanelSpawnerView> ();

		prePlayPanelGO = commonPanelSpawnerView.onlyCreateIt ("PREPLAY_PANEL_NOCU");

		if (prePlayPanelGO == null) {
			Debug.LogWarning ("Attenzione. Il preplay e' null. Non deve esserlo.");
		}
	}

	void setPanelStaticAndDynamicInfo(){
		preplayPanelView = prePlayPanelGO.GetComponent<PreplayPanelView> ();

		preplayPanelView.SetLevelNumber (levelNumberFromPallino);
		
		preplayPanelView.SetTargetVisually (levelNumberFromPallino);

		SetDynamicInfo ();
	}

	void SetDynamicInfo(){
        LevelResultInfo levelProgress = trippyLevelProgressModel.GetLevelProgressInfo(levelNumberFromPallino);
        // Stars come from the model only for ALREADY_PLAYED, so 2 achieved stars give 2.
        // HAVENT_PLAYED, ALREADY_PLAYED_LS and any other state leave 0, and no star lights.
        int stars = 0;
        switch (levelProgress.LevelState)
        {
            case GameConstants.LevelProgressState.ALREADY_PLAYED:
                stars = levelProgress.AchievedStars;
                break;

            case GameConstants.LevelProgressState.HAVENT_PLAYED:
                break;

            case GameConstants.LevelProgressState.ALREADY_PLAYED_LS:
                break;
        }
        preplayPanelView.SetStars (stars);
    }
}
