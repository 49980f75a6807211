/*
 * A command that opens the diamond shop panel by dispatching that panel's name through the
 * show-panel signal.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class NotEnoughDiamondsCommand : Command
{

    [Inject] public ShowPanelSignal showPanelSignal { get; set; }
    
    public override void Execute()
    {
        showPanelSignal.Dispatch("DIAMOND_SHOP_PANEL_NOCU");
    }
}
