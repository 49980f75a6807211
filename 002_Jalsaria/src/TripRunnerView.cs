/*
 * Sequences one trip run with the flag primaPassataEseguita and the shared IGlobalBoardTripState.
 * ViaPrimaPassata starts the trip check and the obstacle update, PrimaPassataEseguita marks the
 * first pass done and checks again, and LimboExit finishes only once that flag is set.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TripRunnerView : View {

  [Inject]
  public IGlobalBoardTripState globalBoardTripState { get; set; }

  [Inject]
  public RunTripsOnBoardSignal runTripsOnBoardSignal { get; set; }

  [Inject]
  public UpdateObstacsCofMoveSignal updateObstacsCofMoveSignal { get; set; }

  [Inject]
  public UpdateObstacsCofTripSignal updateObstacsCofTripSignal { get; set; }

  [Inject]
  public NoTrisHappenedDDDSignal noTrisHappenedDDDSignal { get; set; }

  [Inject]
  public ATrisHappenedDDDSignal aTrisHappenedDddSignal { get; set; }

  [Inject]
  public GlobalTripRunnerEndedDDDSignal globalTripRunnerEndedDddSignal { get; set; }

  [Inject]
  public GoOnWithTheGameCanBeExecutedDDDSignal goOnWithTheGameCanBeExecutedDddSignal { get; set; }

  public void init() {
    primaPassataEseguita = false;
  }

  public void ViaPrimaPassata() {
      runTripsOnBoardSignal.Dispatch();
      updateObstacsCofMoveSignal.Dispatch();
  }

  public void PrimaPassataEseguita() {
    primaPassataEseguita = true;
    runTripsOnBoardSignal.Dispatch();
  }

  public void UpdateGlobalTripState() {
    // Acts only on the first trip of a run; later trips leave the state as it is, already marked.
    if (!globalBoardTripState.isTurnedOn()) {
      globalBoardTripState.turnItOn();
      globalBoardTripState.aGlobalTripHasHappened();
    }
  }

  public void LimboExit() {
    if (primaPassataEseguita) {
      ExitOperations();
    }
  }

  public void ExitOperations() {
    if (!globalBoardTripState.isAGlobalTripHappened()) {
      noTrisHappenedDDDSignal.Dispatch();
    } else {
      aTrisHappenedDddSignal.Dispatch();
    }

    // State is reset before the ended and go-on signals, so their listeners see the trip state off
    // and can start a new run.
    resetVars();

    globalTripRunnerEndedDddSignal.Dispatch();
    goOnWithTheGameCanBeExecutedDddSignal.Dispatch();
  }

  private void resetVars(){
    globalBoardTripState.turnItOff();
    primaPassataEseguita = false;
  }

  private bool primaPassataEseguita;
}
