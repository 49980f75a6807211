/*
 * While the board-state goal is open, each run checks every sub-goal against the multiplier on
 * that sub-goal's side. The whole goal is achieved only when all of them pass at the same time.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.promise.impl;


public class BoardStateTargetStateUpaderCommand : Command {

    [Inject]
    public TripInfoTO tripInfoTo {
        get;
        set;
    }

    [Inject]
    public IBoardStateTargetModel boardStateTargetModel {
        get;
        set;
    }

    [Inject]
    public IMatrixMultiplier matrixMultiplier {
        get;
        set;
    }

    public BoardStateTargetStateUpaderCommand() {
    }

    public override void Execute() {
        if (!boardStateTargetModel.IsTargetAchieved()) {
            IBoardStateParameter[] sottoTargets = boardStateTargetModel.GetBoardStateTargetParameters();
            int i = 0;
            bool result = true;
            // Stops at the first failing sub-goal. An empty array leaves result true, so the goal
            // is achieved.
            while (i < sottoTargets.Length && result) {
                result = result && CheckSottoTarget(sottoTargets[i]);
                i++;
            }
            if (result) {
                boardStateTargetModel.AchieveTarget();
            }
        }
    }

    private bool CheckSottoTarget(IBoardStateParameter sottoTarget) {
        // The side enum is cast to int because that is the index type matrixMultiplier takes.
        int side = (int)sottoTarget.Side;
        int factor = sottoTarget.Factor;
        GameColors color = sottoTarget.Color;
        return (RightColor(color, side) && RightFactor(factor, side));
    }

    private bool RightColor(GameColors targetColor, int side) {
        // NO_COLOR accepts any color on that side; any other value must equal the multiplier's
        // color.
        return (targetColor == GameColors.NO_COLOR || targetColor == matrixMultiplier.getMultiplierColor(side));
    }

    private bool RightFactor(int targetFactor, int side) {
        // The factor is a minimum: a target of 3 passes with a multiplier of 3 or 4 and fails with
        // 2.
        return matrixMultiplier.getMultiplierFactor(side) >= targetFactor;
    }
}
