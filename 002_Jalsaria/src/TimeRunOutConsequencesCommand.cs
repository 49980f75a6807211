/*
 * Shows the time-run-out panel, picked by its path string, when run.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class TimeRunOutConsequencesCommand : Command
{
    [Inject] public ShowPanelSignal showPanelSignal { get; set; }

    public override void Execute()
    {
        showPanelSignal.Dispatch("UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL");
    }
}
