/*
 * Stores the board-state sub-goals and, after injection, puts its own signal into the inherited
 * achievedSignal field. The updater command reads the array and calls AchieveTarget once every
 * entry is met.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.promise.api;

public class BoardStateTargetModel : GameTargetModel, IGameTargetModel, IBoardStateTargetModel{

    [Inject]
    public BoardStateTargetAchievedDDDSignal boardStateTargetAchievedDDDSignal {
        get;
        set;
    }

    private IBoardStateParameter[] boardStateParamenters;

    public BoardStateTargetModel() {
    }

    /// <summary>
    /// Runs after injection, because the signal property is still unset when the constructor runs.
    /// </summary>
    [PostConstruct]
    public void Postor() {
        achievedSignal = boardStateTargetAchievedDDDSignal;
    }

    public void SetBoardStateTargetParameters(IBoardStateParameter[] boardStateParameters) {
        boardStateParamenters = boardStateParameters;
    }
    public IBoardStateParameter[] GetBoardStateTargetParameters() {
        return boardStateParamenters;
    }
}
