/*
 * Wipes saved game data. The button view dispatches ResetGameDataSignal. ResetGameDataCommand
 * first dispatches the level-progress reset signal, then deletes the stored values of six named
 * persistence regions.
 */
using ObreMex.Persistence;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class ResetGameDataCommand : Command
{
    [Inject]
    public ResetLevelProgressSignal resetLevelProgressSignal { get; set; }
    
    public override void Execute()
    {
        // Dispatched before the deletions, so any listener on the level-reset signal runs first.
        resetLevelProgressSignal.Dispatch();
        DeepSaver.DeleteRegionValues("defaultregion");
        DeepSaver.DeleteRegionValues("diamondcacheregion");
        DeepSaver.DeleteRegionValues("videoboosterregion");
        DeepSaver.DeleteRegionValues("gamestatsregion");
        DeepSaver.DeleteRegionValues("jovaregion");
        DeepSaver.DeleteRegionValues("fbregion");
    }
}

public class ResetGameDataSignal : Signal
{
}

public class ResetGameButtonView : View, IButton
{
    [Inject]
    public ResetGameDataSignal resetGameDataSignal { get; set; }

    public void onTap()
    {
        resetGameDataSignal.Dispatch();
    }

}
