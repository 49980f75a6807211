/*
 * Creates LEVEL_PASSED_PANEL without showing it and fills it with the generator's maximum number,
 * the level number and the injected progress and coin data. It then starts the happy animation,
 * and only after that shows the panel.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace GamePushing {
	public class ShowLevelPassedPanelDynamicCommand : Command
	{

		[Inject]	public GPLevelDynamicInfo dynamicLevelInfo{ get; set;}
		[Inject] public GPEarnedCoinsTO gpEarnedCoinsTo{ get; set;}
        [Inject] public ICurrentLevelInfoModel currentLevelInfoModel {get;set;}
		[Inject] public INumbaGenerator numbaGenerator {get;set;}

		Transform panelToSpawn;

		public override void Execute ()
		{
			// Unlike the tag lookup used in other commands, the spawner here is found by the
			// object name PANELS_SPAWN_STRUCTURE_GP.
			CommonPanelSpawnerView panelSpawner = GameObject.Find ("PANELS_SPAWN_STRUCTURE_GP").GetComponent<CommonPanelSpawnerView>();

			panelToSpawn = panelSpawner.onlyCreateIt ("LEVEL_PASSED_PANEL");

			LevelPassedPanelView passedPanelView = panelToSpawn.GetComponent<LevelPassedPanelView>();

			passedPanelView.Initialize(numbaGenerator.getMaxNumberInGenerator());

			
			int levelNumber = currentLevelInfoModel.LevelNumber;


			passedPanelView.SetLevelProgresses (dynamicLevelInfo, levelNumber, gpEarnedCoinsTo);


			passedPanelView.enableNumesHappyAnimation ();

			panelSpawner.showLastPanelCreated(true);
		}
	}

}
