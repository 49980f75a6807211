/*
 * Retains itself, dispatches UpdateObstacsCofMovesDDDSignal, and after the W5_OBSTACOLATOR_ANIMS
 * wall announces the move-caused obstacle update and the board change before releasing; without
 * Retain the command could be released before the wall callback runs.
 */
using strange.extensions.command.impl;

public class UpdateObstacsCofMoveCommand : Command {
  //LIFTS DA TRIPRUNNERVIEW
  [Inject]
  public UpdateObstacsCofMovesDDDSignal updateObstacsCofMovesDDDSignal { get; set; }

  //OTHER
  [Inject]
  public BoardStateUpdatedCauseofOstacolatorChangedDDD
    boardStateUpdatedCauseofOstacolatorChangedDDD {
    get;
    set;
  }

  [Inject]
  public ObstacsCofMoveUpdatedDDDSignal obstacsCofMoveUpdatedDDDSignal {
    get; set;
  }

  public override void Execute() {
    Retain();

    updateObstacsCofMovesDDDSignal.Dispatch();

    Waller.WaitForWall(IDAnimationWalls.W5_OBSTACOLATOR_ANIMS, () => {
      obstacsCofMoveUpdatedDDDSignal.Dispatch();
      boardStateUpdatedCauseofOstacolatorChangedDDD.Dispatch();
      Release();
    });
  }
}
