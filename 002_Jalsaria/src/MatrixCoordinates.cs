/// <summary>
/// Mutable pair; the code uses Row as the side and Column as the box index.
/// </summary>
public class MatrixCoordinates
{
    public MatrixCoordinates(int row, int column)
    {
        Row = row;
        Column = column;
    }

    public int Row { get; set; }
    public int Column { get; set; }
}
