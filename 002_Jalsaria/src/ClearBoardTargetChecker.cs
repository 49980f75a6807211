/*
 * Checks the clear-board goal. When the goal is still open and every side of the board is empty,
 * one clear is taken off the model's remaining total. The goal is achieved once that total reaches
 * zero or below.
 */
using UnityEngine;


public class ClearBoardTargetChecker : IChecker, ITargetChecker, IClearBoarTargetChecker {

	[Inject]
	public IClearBoardTargetModel clearBoardTargetModel{
		get;
		set;
	}

	[Inject]
	public IMatrixBoxes matrixBoxes{
		get;
		set;
	}

	public ClearBoardTargetChecker() {
    }

	public bool check(){
        bool result = clearBoardTargetModel.IsTargetAchieved();
        if (!result) {
            if (IsTheBoardEmpty()) {
                // Every call that finds the board empty decrements once; the count does not record
                // whether this same board was already counted.
                clearBoardTargetModel.DecreaseClearBoardNeeded();
                if (clearBoardTargetModel.AreClearBoarNeededReached()) {
                    clearBoardTargetModel.AchieveTarget();
                    result = true;
                }
            }
        }
        return result;
	}

    private bool IsTheBoardEmpty() {
        bool boardIsEmpty = true;

        int numberOfSides = matrixBoxes.getNumberOfSides();

        // Stops at the first non-empty side. With zero sides the board counts as empty.
        for (int sideIndex = 0; sideIndex < numberOfSides && boardIsEmpty; sideIndex++) {
            boardIsEmpty = boardIsEmpty && matrixBoxes.isSideEmpty(sideIndex);
        }
        return boardIsEmpty;
    }
}
