/*
 * Updates trip-caused obstacles only after the move-caused obstacle update has finished. Postor
 * subscribes three listeners right after injection; Execute retains the command, queues an update
 * and tries it at once, and onObstacsCofMoveUpdated tries again when the move update ends. Once
 * both flags are set, each attempt dispatches the update and, after its wall, sets iHaveUpdated; a
 * later no-trip signal then unsubscribes and releases.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class UpdateObstacsCofTripCommand : Command {
  //LIFTS DA TRIPRUNNERVIEW
  [Inject]
  public BoardStateUpdatedCauseofTripHappenedDDDSignal
    boardStateUpdatedCauseofTripHappenedDDDSignal {
    get;
    set;
  }

  [Inject]
  public ObstacsCofMoveUpdatedDDDSignal obstacsCofMoveUpdatedDDDSignal { get; set; }

  [Inject]
  public PrivateNOTripHappenedDDDSignal privateNOTripHappenedDDDSignal { get; set; }

  //OTHER
  [Inject]
  public UpdateObstacsCofTripDDDSignal updateObstacsCofTripDDDSignal { get; set; }

  [Inject]
  public BoardStateUpdatedCauseofOstacolatorChangedDDD boardStateUpdatedCauseofOstacolatorChangedDDD {
    get;
    set;
  }

  [Inject]
  public ObstacsCofTripUpdatedDDDSignal obstacsCofTripUpdatedDDDSignal { get; set; }

  private bool obstacsCofMoveFinished;
  private bool iHaveUpdated;
  private bool unUpdateInCoda;

  [PostConstruct]
  public void Postor(){
    obstacsCofMoveFinished = false;
    iHaveUpdated = false;
    unUpdateInCoda = false;

    obstacsCofMoveUpdatedDDDSignal.AddListener(onObstacsCofMoveUpdated);
    boardStateUpdatedCauseofTripHappenedDDDSignal.AddListener(updateNow);
    privateNOTripHappenedDDDSignal.AddListener(onPrivateNOTripHappened);
  }

  public override void Execute() {

    Debug.LogWarning("UpdateObstacsCofTripCommand:: ENTRA IN MEMORIA");

    Retain();
    unUpdateInCoda = true;

    // Covers a move update that finished between Postor and Execute; otherwise
    // onObstacsCofMoveUpdated triggers the update.
    updateNow();
  }

  private void onObstacsCofMoveUpdated() {
    Debug.LogWarning("UpdateObstacsCofTripCommand:: onObstacsCofMoveUpdated");
    obstacsCofMoveFinished = true;

    updateNow();
  }

  private void updateNow() {
    // Neither flag is cleared after an update, so each later
    // BoardStateUpdatedCauseofTripHappenedDDDSignal repeats it until exitOperations runs.
    if (obstacsCofMoveFinished &&
        unUpdateInCoda) {

      Debug.LogWarning("UpdateObstacsCofTripCommand:: OBSATC COF TRIP TRIP TRIP UPDATING NOW");
      updateObstacsCofTripDDDSignal.Dispatch();

      Waller.WaitForWall(IDAnimationWalls.W6_WALL4_TRIP_OBSTACS_PER_ORA_FITTIZIO, () => {
        iHaveUpdated = true;
        obstacsCofTripUpdatedDDDSignal.Dispatch();
      });
    }
  }

  private void onPrivateNOTripHappened() {
    // A no-trip signal before the first wall completes is ignored and leaves the command retained.
    if (iHaveUpdated) {
      exitOperations();
    }
  }


  private void exitOperations() {
    obstacsCofMoveUpdatedDDDSignal.RemoveListener(onObstacsCofMoveUpdated);
    boardStateUpdatedCauseofTripHappenedDDDSignal.RemoveListener(updateNow);
    privateNOTripHappenedDDDSignal.RemoveListener(onPrivateNOTripHappened);

    Release();
  }
}
