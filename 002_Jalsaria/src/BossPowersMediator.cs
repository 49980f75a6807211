/*
 * Wires three signals into BossPowersView. When the start info panel leaves the scene, the view
 * looks up its powers container; a boss attack list is passed on to be thrown; and each destroyed
 * powers container is reported so the view can count down. All listeners are attached in
 * OnRegister after the view is initialised and detached in OnRemove.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

public class BossPowersMediator : Mediator {

	[Inject]
    public BossPowersView bossPowersView { get; set; }

    [Inject]
    public BossAttackInGraphicNowDDDSignal bossAttackInGraphicNowThrownDddSignal { get; set; }

    [Inject]
    public PowersContainerDestroyedDDDSignal powersContainerDestroyedDDDSignal { get; set; }

    [Inject]
    public StartGameInfoPanelExitFromSceneDDDSignal startGameInfoPanelExitFromSceneDDDSignal { get; set; }

    public override void OnRegister()
    {
        bossPowersView.init();
        bossAttackInGraphicNowThrownDddSignal.AddListener(OnPowerThrown);
        powersContainerDestroyedDDDSignal.AddListener(OnPowersContainerDestroyed);
        startGameInfoPanelExitFromSceneDDDSignal.AddListener(onStartGameInfoPanelExit);
    }

    public override void OnRemove()
    {
        bossAttackInGraphicNowThrownDddSignal.RemoveListener(OnPowerThrown);
        powersContainerDestroyedDDDSignal.RemoveListener(OnPowersContainerDestroyed);
        startGameInfoPanelExitFromSceneDDDSignal.RemoveListener(onStartGameInfoPanelExit);
    }

    private void onStartGameInfoPanelExit()
    {
        // This lookup must happen before the first throw, because each thrown container is
        // parented under the object found here.
        bossPowersView.GrabPowersContainerGO();
    }

    void OnPowerThrown(List<BossAttackParam> powersToThrow)
    {
        bossPowersView.ThrowPowers(powersToThrow);
    }

    void OnPowersContainerDestroyed()
    {
        bossPowersView.PowersContainerDestroyed();
    }
}
