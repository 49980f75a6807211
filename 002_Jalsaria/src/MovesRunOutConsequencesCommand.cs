/*
 * Handles running out of moves: shows MOVES_RUN_OUT_PANEL_V3 at once and sends only the UI
 * off-scene, with no board exit or delay.
 */
using strange.extensions.command.impl;

public class MovesRunOutConsequencesCommand : Command
{
	[Inject]
	public ShowPanelSignal showPanelSignal{ get; set;}

	[Inject]
	public UIExitFromSceneDDDSignal UIExitFromSceneDDDSignal{ get; set;}

	public override void Execute ()
    {
		showPanelSignal.Dispatch("MOVES_RUN_OUT_PANEL_V3");

        UIExitFromSceneDDDSignal.Dispatch();

    }

}

public class MovesRunOutConsequencesSignal:strange.extensions.signal.impl.Signal
{
}
