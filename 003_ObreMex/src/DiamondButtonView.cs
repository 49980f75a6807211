/*
 * A button view that, on each tap, requests the diamond shop panel through the injected show-panel
 * signal.
 */
using strange.extensions.mediation.impl;

public class DiamondButtonView : View, IButton
{

    
    [Inject] public ShowPanelSignal showPanelSignal { get; set; }
    
    
    public void onTap()
    {
        showPanelSignal.Dispatch("DIAMOND_SHOP_PANEL_NOCU");
    }
}
