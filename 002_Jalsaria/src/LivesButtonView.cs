/*
 * Lives button. On Start it requests a visual-state refresh through the signal bound to
 * UpdateLivesVisualStatePleaseCommand. On tap it dispatches the show-lives-panel signal.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class LivesButtonView : View, IButton
{
    [Inject]
    public UpdateLivesVisualStatePleaseSignal updateMyVisualStatePleaseSignal { get; set; }
    [Inject]
    public ShowLivesPanelDynamicSignal showLivesPanelDynamicSignal { get; set; }

    protected override void Start()
    {
        base.Start();
        updateMyVisualStatePleaseSignal.Dispatch();
    }

    public void onTap()
    {
        showLivesPanelDynamicSignal.Dispatch();
    }

}
