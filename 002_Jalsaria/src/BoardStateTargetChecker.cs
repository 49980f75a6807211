/*
 * Reports the board-state goal by reading the model's flag; BoardStateTargetStateUpaderCommand
 * does the actual evaluation.
 */
using UnityEngine;


public class BoardStateTargetChecker :  IChecker, ITargetChecker, IBoardStateTargetChecker {

    [Inject]
    public IBoardStateTargetModel boardStateTargetModel {
        get;
        set;
    }

    public BoardStateTargetChecker() {
    }

    public bool check() {
        return boardStateTargetModel.IsTargetAchieved();
    }
}
