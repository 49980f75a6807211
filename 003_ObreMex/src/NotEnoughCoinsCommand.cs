/*
 * A command that opens the coins shop panel by dispatching that panel's name through the
 * show-panel signal.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class NotEnoughCoinsCommand : Command
{

    [Inject] public ShowPanelSignal showPanelSignal { get; set; }
    
    public override void Execute()
    {
        showPanelSignal.Dispatch("COINS_SHOP_PANEL_NOCU");
    }
}
