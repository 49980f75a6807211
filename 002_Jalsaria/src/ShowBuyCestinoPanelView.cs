/*
 * Finds the CestinoManagerView on this object or an ancestor during Awake. OnTap plays that view's
 * tap nudge, then after 0.1 s dispatches the buy-panel signal with the CESTINO id. Init does
 * nothing.
 */
using GamePushing;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ShowBuyCestinoPanelView : View
{
    private CestinoManagerView cestinoManagerView;

    [Inject]
    public ShowDynamicBoosterBuyPanelSignal showDynamicBoosterBuyPanelSignal { get; set; }
    
    protected override void Awake()
    {
        base.Awake();
        cestinoManagerView = GetComponentInParent<CestinoManagerView>();
    }
    
    protected override void Start()
    {
        base.Start();
    }

    public void Init()
    {
        
    }
    
    public void OnTap()
    {
        cestinoManagerView.DoOnTapFeedbackAnimation();
        
        SuperInvoke.Run(() =>
        {
            showDynamicBoosterBuyPanelSignal.Dispatch(IDBoosterInGp.CESTINO);
        }, 0.1f);
    }
}
