/*
 * On tap, looks up a boss id for the current level and dispatches it with a
 * LevelPlayedProgressInfoTO that carries the level's number and state.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using ObreMex.SuperInvoke;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

public class BraretraButtonInGpPanelView : View, IButton
{
    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public BraretraButtonInGPPressedDDDSignal BraretraButtonInGpPressedDddSignal { get; set; }
    public void onTap()
    {
        IDCharacters idBoss;
        // Fills idBoss from the current level number through the out parameter.
        BossBijector.ItIsABossLevel(currentLevelInfoModel.LevelNumber, out idBoss);
        LevelPlayedProgressInfoTO gpInfo = new LevelPlayedProgressInfoTO(true, currentLevelInfoModel.LevelNumber, true, currentLevelInfoModel.LevelToBePlayedState);
        
        BraretraButtonInGpPressedDddSignal.Dispatch(idBoss, gpInfo);
    }
}
