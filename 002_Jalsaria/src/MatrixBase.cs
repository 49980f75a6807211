/// <summary>
/// Base for the board's grids. It stores the number of sides and boxes per side and converts
/// between 1-based box IDs, [row, column] coordinates and side IDs, where a row is a side.
/// Subclasses allocate their cell arrays through inizializeMatrix.
/// </summary>
public class MatrixBase : IMatrixBase
{
    /// <summary>
    /// Grid height and width, fixed by whichever constructor ran.
    /// </summary>
    protected int sides;
    protected int boxesPerSide;

    public MatrixBase()
    {
        sides = LevelBoardConfig.LEVEL_BOARD_SIDES;
        boxesPerSide = LevelBoardConfig.LEVEL_BOARD_SIDES;
    }

    public MatrixBase(InitialSides initialSides, InitialBoxesPerSide initialBoxesPerSide)
    {
        sides = (int)initialSides;
        boxesPerSide = (int)initialBoxesPerSide;
    }

    /// <summary>
    /// Allocates a new sides by boxesPerSide array and fills every cell with new T(), so cells
    /// start as objects rather than null; whatever array the ref held is replaced.
    /// </summary>
    public void inizializeMatrix<T>(ref T[,] matrix) where T : new()
    {
        matrix = new T[sides, boxesPerSide];

        for (int row = 0; row < sides; row++)
        {
            for (int column = 0; column < boxesPerSide; column++)
            {
                matrix[row, column] = new T();
            }
        }
    }

    public int getNumberOfSides()
    {
        return sides;
    }

    public int getBoxesPerSide()
    {
        return boxesPerSide;
    }

    public IDBoxes getIDBoxFromMatrixCoordinates(int row, int column)
    {
        // IDs are 1-based and row-major: with 3 boxes per side, row 1 column 2 gives 1*3+2+1 = 6.
        int ID_box = row * boxesPerSide + column + 1;
        IDBoxes toReturn = (IDBoxes)ID_box;
        return toReturn;
    }

    public IDBoxes getIDBoxFromMatrixCoordinates(MatrixCoordinates matrixCoordinates)
    {
        return getIDBoxFromMatrixCoordinates(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public MatrixCoordinates GetMatrixCoordinatesFromIDBox(IDBoxes IDBox)
    {
        var xRow = getMatrixRowFromIDBox(IDBox);
        var xCol = getMatrixColumnFromIDBox(IDBox);
        var matrixCoords = new MatrixCoordinates(xRow, xCol);
        return matrixCoords;
    }

    public int getIDSidesFromIDBoxes(IDBoxes IDBox)
    {
        int xRow = getMatrixRowFromIDBox(IDBox);
        return (int)getIDSideFromMatrixRow(xRow);
    }

    public int getMatrixRowFromIDBox(IDBoxes IDBox)
    {
        int ID = (int)IDBox;
        int _Row = 0;

        // Counts multiples of boxesPerSide below ID, which matches (ID-1)/boxesPerSide: for ID 6
        // with 3 per side only i = 3 counts, giving row 1.
        for (int i = 1; i < ID; i++)
        {
            if (i % boxesPerSide == 0)
                _Row++;
        }
        return _Row;
    }

    public int getMatrixColumnFromIDBox(IDBoxes IDBox)
    {
        int ID = (int)IDBox;
        // Shifting to 0-based inverts the ID formula: (6-1) % 3 = 2.
        ID--;
        int column = ID % boxesPerSide;
        return column;
    }

    /// <summary>
    /// Side IDs map to rows by a plain cast, and getIDSideFromMatrixRow casts back.
    /// </summary>
    public int getMatrixRowFromIDSide(IDSides IDSide)
    {
        int xRow = (int)IDSide;
        return xRow;
    }

    public IDSides getIDSideFromMatrixRow(int xRow)
    {
        IDSides IDSide = (IDSides)xRow;
        return IDSide;
    }


}
