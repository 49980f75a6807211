/*
 * Counts down freezes on the board once per player move. The first execution while the shared flag
 * in matrixFreeze is off retains the command and subscribes two handlers; later executions do
 * nothing while that flag is on. A decrease in available moves arms turnFaScalareFreeze, and the
 * next UpdateObstacsCofMovesDDDSignal spends it: with freezes left, every box's remaining freeze
 * moves drop, otherwise the command switches itself off and is released.
 */
using strange.extensions.command.impl;

public class FreezeDecrementorEfficienteCommand : Command {

  [Inject] public IMatrixFreeze matrixFreeze { get; set; }

  [Inject] public AvailableMovesForPlayerDecreasedDDDSignal
    availableMovesForPlayerDecreasedDDDSignal { get; set; }

  [Inject] public UpdateObstacsCofMovesDDDSignal updateObstacsCofMovsDDDSignal { get; set; }

  private bool turnFaScalareFreeze;

  public override void Execute() {
    if (!matrixFreeze.isFreezeDecrementorAttivo()) {
      accendiDecrementor();
    }
  }

  private void accendiDecrementor() {
    Retain();

    matrixFreeze.setFreezeDecrementorStato(true);
    availableMovesForPlayerDecreasedDDDSignal.AddListener(
      setTriggerForExecutionOnlyWhenMovesScalano);
    updateObstacsCofMovsDDDSignal.AddListener(actualDecrement);
  }

  private void setTriggerForExecutionOnlyWhenMovesScalano() {
    turnFaScalareFreeze = true;
  }

  private void actualDecrement() {
    if (turnFaScalareFreeze) {

      // Clearing the trigger first makes a repeated update signal without a new move decrease do
      // nothing.
      turnFaScalareFreeze = false;

      //QUI PUO tornare la ruota la debba silurare
      if (matrixFreeze.isThereAtLeastOneFreezeInMatrix()) {
        matrixFreeze.decreaseMovesToBeFreezedToAllBoxes();
      } else { //SILURARE
        spegniDecrementor();
      }
    }
  }

  private void spegniDecrementor() {
    matrixFreeze.setFreezeDecrementorStato(false);
    availableMovesForPlayerDecreasedDDDSignal.RemoveListener(
      setTriggerForExecutionOnlyWhenMovesScalano);
    updateObstacsCofMovsDDDSignal.RemoveListener(actualDecrement);

    Release();
  }
}
