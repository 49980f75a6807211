/*
 * Routes board and obstacle signals to TripRunnerView, which runs trip checks in two passes. A
 * move-caused board change starts the first pass; the move-driven obstacle update marks it done
 * and runs the check again; the private trip results then update the global trip state, for a
 * trip, and try to exit. Three handlers, for trip- and obstacle-caused board updates and
 * trip-driven obstacle updates, are subscribed but empty.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class TripRunnerMediator : Mediator {
  [Inject]
  public TripRunnerView tripRunnerView { get; set; }

  //DI
  [Inject]
  public StartGlobalTripRunnerCauseofMoveDDDSignal StartGlobalTripRunnerCauseofMoveDddSignal { get; set; }

  [Inject]
  public BoardStateUpdatedCauseofTripHappenedDDDSignal
    boardStateUpdatedCauseofTripHappenedDDDSignal {
    get;
    set;
  }

  [Inject]
  public BoardStateUpdatedCauseofOstacolatorChangedDDD
    boardStateUpdatedCauseofOstacolatorChangedDDD {
    get;
    set;
  }

  [Inject]
  public ObstacsCofMoveUpdatedDDDSignal obstacsCofMoveUpdatedDDDSignal { get; set; }

  [Inject]
  public ObstacsCofTripUpdatedDDDSignal obstacsCofTripUpdatedDDDSignal { get; set; }

  //PRIVATE LIFTS
  [Inject]
  public PrivateATripHappenedDDDSignal privateATripHappenedDDDSignal { get; set; }

  [Inject]
  public PrivateNOTripHappenedDDDSignal privateNOTripHappenedDDDSignal { get; set; }

  // MEDIATOR SETUP
  public override void OnRegister() {
    // The view's flag is cleared before any listener is added, so no exit can happen before a
    // first pass.
    tripRunnerView.init();

    StartGlobalTripRunnerCauseofMoveDddSignal.AddListener(boardChangedCofMove);

    boardStateUpdatedCauseofTripHappenedDDDSignal.AddListener(boardChangedCofTripHappened);
    boardStateUpdatedCauseofOstacolatorChangedDDD.AddListener(boardChangedCofObstacsUpdated);

    obstacsCofMoveUpdatedDDDSignal.AddListener(obstacsByMoveUpdated);
    obstacsCofTripUpdatedDDDSignal.AddListener(obstacsByTripUpdated);

    privateATripHappenedDDDSignal.AddListener(privateTripHappened);
    privateNOTripHappenedDDDSignal.AddListener(privateTripNOTHappened);
  }

  /// <summary>
  /// Removes exactly the seven handlers OnRegister added, so the signals stop calling into this
  /// mediator after its view goes.
  /// </summary>
  public override void OnRemove() {
    StartGlobalTripRunnerCauseofMoveDddSignal.RemoveListener(boardChangedCofMove);

    boardStateUpdatedCauseofTripHappenedDDDSignal.RemoveListener(boardChangedCofTripHappened);
    boardStateUpdatedCauseofOstacolatorChangedDDD.RemoveListener(boardChangedCofObstacsUpdated);

    obstacsCofMoveUpdatedDDDSignal.RemoveListener(obstacsByMoveUpdated);
    obstacsCofTripUpdatedDDDSignal.RemoveListener(obstacsByTripUpdated);

    privateATripHappenedDDDSignal.RemoveListener(privateTripHappened);
    privateNOTripHappenedDDDSignal.RemoveListener(privateTripNOTHappened);
  }

  // COMMAND EXECUTIONS
  private void boardChangedCofMove() {
    tripRunnerView.ViaPrimaPassata();
  }

  private void boardChangedCofTripHappened() {}

  private void boardChangedCofObstacsUpdated() {}

  private void obstacsByMoveUpdated() {
    tripRunnerView.PrimaPassataEseguita();
  }

  private void obstacsByTripUpdated() {}

  /// <summary>
  /// Order matters: the global state must be marked before LimboExit, whose ExitOperations reads it
  /// to choose between the trip and no-trip signals.
  /// </summary>
  private void privateTripHappened() {
    tripRunnerView.UpdateGlobalTripState();
    tripRunnerView.LimboExit();
  }

  private void privateTripNOTHappened() {
    tripRunnerView.LimboExit();
  }
}
