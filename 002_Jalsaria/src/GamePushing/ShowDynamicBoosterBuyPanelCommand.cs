/*
 * Builds a booster buy panel, sets its buttons, then shows it. The panel name comes from the
 * booster id, and the video button appears only when VideoNotificationManagerView has its one
 * active notification on this booster.
 */
using strange.extensions.command.impl;
using UnityEngine;
using GamePushing;

namespace GamePushing {

	public class ShowDynamicBoosterBuyPanelCommand : Command
	{
        [Inject] public IDBoosterInGp idBoosterInGp { get; set;}
		public override void Execute ()
		{
            CommonPanelSpawnerView panelSpawner = GameObject.FindWithTag("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView>();

            var irreversibleBuyPanelTransform = panelSpawner.onlyCreateIt (BoosterIDsBijector.GetPanelNameFromIdBooster(idBoosterInGp));
            // GetInstance returns whichever view last ran Init, so this needs
            // VideoNotificationManagerView to be initialized first.
            bool isVideoButtonVisible = VideoNotificationManagerView.GetInstance().ThereIsVideoForThisBooster(idBoosterInGp);
            var buyBoosterManager = irreversibleBuyPanelTransform.GetComponentInChildren<BuyBoosterWithVideoShower>();
            buyBoosterManager.SetVideoButtonVisibility(isVideoButtonVisible);
            panelSpawner.showLastPanelCreated (true);

		}
	}
}
