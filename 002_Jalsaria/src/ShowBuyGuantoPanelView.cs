/*
 * Finds the GuantoManagerView on this object or an ancestor during Awake. OnTap plays that view's
 * tap nudge, then after 0.2 s dispatches the buy-panel signal with the GUANTO id. Init does
 * nothing.
 */
using GamePushing;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ShowBuyGuantoPanelView : View
{
    private GuantoManagerView guantoManagerView;

    [Inject]
    public ShowDynamicBoosterBuyPanelSignal showDynamicBoosterBuyPanelSignal { get; set; }

    protected override void Awake()
    {
        base.Awake();
        guantoManagerView = GetComponentInParent<GuantoManagerView>();
    }

    public void Init()
    {
    }

    public void OnTap()
    {
        guantoManagerView.DoOnTapFeedbackAnimation();

        SuperInvoke.Run(() =>
        {
            showDynamicBoosterBuyPanelSignal.Dispatch(IDBoosterInGp.GUANTO);
        }, 0.2f);
    }
}
