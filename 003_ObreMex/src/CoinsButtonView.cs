/*
 * A button view that, on each tap, requests the coins shop panel through the injected show-panel
 * signal.
 */
using strange.extensions.mediation.impl;

public class CoinsButtonView : View, IButton
{
    
    [Inject] public ShowPanelSignal showPanelSignal { get; set; }
    
    
    public void onTap()
    {
        showPanelSignal.Dispatch("COINS_SHOP_PANEL_NOCU");
    }
}
