/*
 * Keeps a freeze state for every box of the grid and broadcasts each change: freezing dispatches
 * BoxFreezedDCDSignal with the box ID and a move count, and unfreezing dispatches
 * BoxUnFreezedDDDSignal. Freezes, increases and the end of a countdown also dispatch a named sound
 * through PlaySoundFxDDDSignal. Freezes last a number of moves, and
 * decreaseMovesToBeFreezedToAllBoxes ticks them down and signals boxes whose freeze ended. The
 * injected signals must be set before any freeze call. The class also gives queries, a copy of the
 * state grid and a stored flag.
 */
using System.Collections.Generic;

public class MatrixFreeze : MatrixBase, IMatrixFreeze
{

    /// <summary>
    /// Indexed [side, box]; every cell is created in the constructor.
    /// </summary>
    private FreezeStateModel[,] freezeMatrix;
    /// <summary>
    /// Written only by tellTheWorldAboutFreezing, holding the last box and count it dispatched.
    /// </summary>
    private IDBoxes IDBoxes;
    private int movesToBeFreezed;
    private bool freezeDecrementorAttivo;
    public MatrixFreeze() {
        inizializeMatrix(ref freezeMatrix);
        freezeDecrementorAttivo = false;
    }

    [Inject]
    public BoxFreezedDCDSignal boxFreezedDCDSignal { get; set; }
    [Inject]
    public BoxUnFreezedDDDSignal boxUnFreezedDDDSignal { get; set; }
    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    /// <summary>
    /// Plays the single-box freeze sound unless throwFreezeSound is false.
    /// </summary>
    public void freezeBox(int row, int column, int moves,bool throwFreezeSound = true)
    {
        freezeMatrix[row, column].freeze(moves);

        tellTheWorldAboutFreezing(row, column);
        if (throwFreezeSound)
        {
            PlaySoundFxDddSignal.Dispatch("FreezeOneBox");
        }
        
    }

    public void unfreezeBox(int row, int column)
    {
        freezeMatrix[row, column].unFreeze();
        boxUnFreezedDDDSignal.Dispatch(getIDBoxFromMatrixCoordinates(row, column));
    }

    public bool isBoxFreezed(IDBoxes idBox)
    {
        return isBoxFreezed(GetMatrixCoordinatesFromIDBox(idBox));
    }

    public bool isBoxFreezed(int row, int column)
    {
        return freezeMatrix[row, column].isFreezed();
    }

    public void freezeSide(int side, int movesToBeFreezed)
    {
        for (int column = 0; column < boxesPerSide; column++)
        {
            freezeMatrix[side, column].freeze(movesToBeFreezed);
            // Unlike freezeBox, this dispatches movesToBeFreezed as given, not the stored count
            // minus one, and plays one side sound after all columns.
            boxFreezedDCDSignal.Dispatch(getIDBoxFromMatrixCoordinates(side, column), movesToBeFreezed);
        }
        PlaySoundFxDddSignal.Dispatch("FreezeSide");
    }

    public void unfreezeSide(int side)
    {
        for (int column = 0; column < boxesPerSide; column++)
        {
            freezeMatrix[side, column].unFreeze();
            boxUnFreezedDDDSignal.Dispatch(getIDBoxFromMatrixCoordinates(side, column));
        }
    }

    public bool isSideFreezed(int side)
    {
        bool result = true;
        // Stops at the first unfrozen column; a side with no columns counts as frozen.
        for (var column = 0; result && column < boxesPerSide; column++)
        {
            if (!freezeMatrix[side, column].isFreezed())
            {
                result = false;
            }
        }
        return result;
    }

    public void decreaseMovesToBeFreezedToAllBoxes()
    {
        var numberFreezesEnded = 0;
        for (int side = 0; side < sides; side++)
        {
            for (int column = 0; column < boxesPerSide; column++)
            {
                // Only boxes with moves left are ticked, and a box whose isFreezed turns false
                // after the decrease counts as ended and is signalled.
                if (freezeMatrix[side, column].getMovesToBeFreezed() > 0)
                {
                    freezeMatrix[side, column].decreaseMovesToBeFreezed();
                    if (!freezeMatrix[side, column].isFreezed())
                    {
                        numberFreezesEnded++;
                        boxUnFreezedDDDSignal.Dispatch(getIDBoxFromMatrixCoordinates(side, column));
                    }
                }
            }
        }

        // One ended freeze plays the single-box sound, several play the side sound, and none plays
        // nothing; e.g. three boxes reaching zero together play UnfreezeSide.
        if (numberFreezesEnded == 1)
        {
            PlaySoundFxDddSignal.Dispatch("UnfreezeOneBox");
        }
        if (numberFreezesEnded > 1)
        {
            PlaySoundFxDddSignal.Dispatch("UnfreezeSide");
        }
    }

    public void increaseMovesToBeFreezeBox(int row, int column, int movesToAdd)
    {
        freezeMatrix[row, column].increaseMovesToBeFreezed(movesToAdd);
        tellTheWorldAboutFreezing(row, column);
        PlaySoundFxDddSignal.Dispatch("FreezeOneBox");
    }

    /// <summary>
    /// Scans the whole grid without stopping at the first frozen box.
    /// </summary>
    public bool isThereAtLeastOneFreezeInMatrix()
    {
        var result = false;
        for (int side = 0; side < sides; side++)
        {
            {
                for (int column = 0; column < boxesPerSide; column++)
                {
                    if (freezeMatrix[side, column].isFreezed())
                    {
                        result = true;
                    }
                }
            }
        }
        return result;
    }

    public bool isThereAtLeastOneFreezeInSide(int side)
    {
        var result = false;
        for (int column = 0; column < boxesPerSide; column++)
        {
            if (freezeMatrix[side, column].isFreezed())
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Dispatches an unfreeze signal for every box, frozen or not.
    /// </summary>
    public void unfreezeAllBoxes()
    {
        for (var side = 0; side < sides; side++)
        {
            unfreezeSide(side);
        }
    }

    public IEnumerable<IDBoxes> GetFreezedBoxes()
    {
        // Every defined IDBoxes value is turned into coordinates, so each must fall inside the
        // grid.
        var allBoxes = (IDBoxes[])System.Enum.GetValues(typeof(IDBoxes));
        var result = new List<IDBoxes>();
        foreach (var box in allBoxes)
        {
            if (isBoxFreezed(box))
            {
                result.Add(box);
            }
        }
        return result;
    }

    public void freezeBox(MatrixCoordinates matrixCoordinates, int moves, bool throwFreezeSound = true)
    {
        freezeBox(matrixCoordinates.Row, matrixCoordinates.Column, moves, throwFreezeSound);
    }

    public void unfreezeBox(MatrixCoordinates matrixCoordinates)
    {
        unfreezeBox(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public bool isBoxFreezed(MatrixCoordinates matrixCoordinates)
    {
        return isBoxFreezed(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public void increaseMovesToBeFreezeBox(MatrixCoordinates matrixCoordinates, int movesToAdd)
    {
        increaseMovesToBeFreezeBox(matrixCoordinates.Row, matrixCoordinates.Column, movesToAdd);
    }

    /// <summary>
    /// Signals each box with its own count minus one, then plays one side sound.
    /// </summary>
    public void increaseMovesToBeFreezeInSide(int side, int moves)
    {
        for (int column = 0; column < boxesPerSide; column++)
        {
            freezeMatrix[side, column].increaseMovesToBeFreezed(moves);
            tellTheWorldAboutFreezing(side, column);
        }
        PlaySoundFxDddSignal.Dispatch("FreezeSide");
    }

    private void tellTheWorldAboutFreezing(int row, int column)
    {
        IDBoxes = getIDBoxFromMatrixCoordinates(row, column);
        // The dispatched count is the stored count minus one.
        movesToBeFreezed = freezeMatrix[row, column].getMovesToBeFreezed() - 1;
        boxFreezedDCDSignal.Dispatch(IDBoxes, movesToBeFreezed);
    }

    /// <summary>
    /// Builds a new FreezeStateModel per cell from its state and count, so the copy does not share
    /// cell objects with this grid.
    /// </summary>
    public FreezeStateModel[,] GetModelClone()
    {
        var result = new FreezeStateModel[sides, boxesPerSide];
        for (int side = 0; side < sides; side++)
        {
            for (int column = 0; column < boxesPerSide; column++)
            {
                var currentFreezeStateModel = freezeMatrix[side, column];
                var clonedFreezeStateModelModel = new FreezeStateModel
                    (currentFreezeStateModel.isFreezed(), currentFreezeStateModel.getMovesToBeFreezed());
                result[side, column] = clonedFreezeStateModelModel;
            }
        }
        return result;
    }

    /// <summary>
    /// The flag is only stored and returned here.
    /// </summary>
    public bool isFreezeDecrementorAttivo()
    {
        return freezeDecrementorAttivo;
    }

    public void setFreezeDecrementorStato(bool stato)
    {
        freezeDecrementorAttivo = stato;
    }

}
