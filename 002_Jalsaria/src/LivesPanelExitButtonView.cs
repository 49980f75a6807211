/*
 * Forwards an exit tap to a freshly added LevelFailedPanelExitButtonView, only while the current
 * scene is Level.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LivesPanelExitButtonView : View, IButton
{
    [Inject]
    public IGameFlowModel GameFlowModel { get; set; }

    public void onTap()
    {
        if (GameFlowModel.CurrentScene == SceneType.Level)
        {
            gameObject.AddComponent<LevelFailedPanelExitButtonView>().onTap();
        }
    }
}
