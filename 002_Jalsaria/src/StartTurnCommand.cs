/*
 * Starts a turn for whichever side turnerChooser returns. For PLAYER it marks the player able to
 * move and, once the thin wall for A50_TUT_FAKE_ANIMATION is passed, readies the gate element,
 * announces that moves are allowed and dispatches a Disable touch toggle; for BOSS it only
 * dispatches the offensive signal. StartTurnCommandEndedDDDSignal goes out as soon as
 * turnerSwitcher returns, whether or not the player callback has run yet.
 */
using System;
using strange.extensions.command.impl;

public class StartTurnCommand : Command {
  private IDTurner idTurner;

  [Inject]
  public IMTUsageRulesBijector imtUsageRulesBijector { get; set; }

  [Inject]
  public IGateModel gateModel { get; set; }

  [Inject]
  public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

  //DISPATCHERIANI
  [Inject]
  public GenerateNextElementSignal generateNextElementSignal { get; set; }

  [Inject]
  public DestroyElementInGateSignal destroyElementInGateSignal { get; set; }

  [Inject]
  public PlayerCanMakeAMoveFromNowDDDSignal playerCanMakeAMoveFromNowDDDSignal { get; set; }

  [Inject]
  public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

  [Inject]
  public ThrowOffensiveDDDSignal throwOffensiveDddSignal { get; set; }

  [Inject]
  public ITurnerChooser turnerChooser { get; set; }

  [Inject]
  public StartTurnCommandEndedDDDSignal startTurnCommandEndedDddSignal { get; set; }

  public override void Execute() {
    idTurner = turnerChooser.getTurner();
    turnerSwitcher();

    startTurnCommandEndedDddSignal.Dispatch();
  }

  private void turnerSwitcher() {
    currentTurnInfoModel.CurrentPlayer = idTurner;

    switch (idTurner) {
      case IDTurner.PLAYER:
        currentTurnInfoModel.SetPlayerCanMove(true);

        Waller.WaitForThinWall(
          IDAnimations.A50_TUT_FAKE_ANIMATION,
          LetThePlayerPlay
        );
        break;

      case IDTurner.BOSS:
        throwOffensiveDddSignal.Dispatch();
        break;

      default:
        // An unknown turner throws here, so Execute never reaches the ended signal.
        throw new Exception("NO GOOD TURNER: " + idTurner);
    }
  }

  private void LetThePlayerPlay() {
    spawnGPElement();

    playerCanMakeAMoveFromNowDDDSignal.Dispatch();
    toggleTouch4PFastSignal.Dispatch(ToggleState.Disable);
  }

  //CODICE DEL PLAYER
  private void spawnGPElement() {
    // An empty gate only needs a new element; a filled gate is replaced only when it holds an MT
    // whose usage rule says it is not usable.
    if (gateModel.isGateEmpty()) {
      generateNextElementSignal.Dispatch();
    } else {
      shuffleGateIfMTInGateIsNotUsable();
    }
  }

  private void shuffleGateIfMTInGateIsNotUsable() {

    if (gateModel.isThereMT() &&
        !imtUsageRulesBijector.GetUsageRule(
          gateModel.getMt()
        ).IsUsable()) {
      destroyElementInGateSignal.Dispatch();
      generateNextElementSignal.Dispatch();
    }
  }
}
