/// <summary>
/// Board geometry: the number of sides and boxes per side, and conversions among box ids, matrix
/// row and column coordinates, and side ids. Rows and sides convert both ways, and a box id
/// converts to a row, a column, coordinates or a side index.
/// </summary>
public interface IMatrixBase {

    int getNumberOfSides ();
    int getBoxesPerSide ();
    IDBoxes getIDBoxFromMatrixCoordinates (int row, int column);
    IDBoxes getIDBoxFromMatrixCoordinates (MatrixCoordinates matrixCoordinates);
    MatrixCoordinates GetMatrixCoordinatesFromIDBox (IDBoxes IDBox);
    int getMatrixRowFromIDBox (IDBoxes IDBox);
    int getMatrixColumnFromIDBox (IDBoxes IDBox);
    int getMatrixRowFromIDSide (IDSides IDSide);
    int getIDSidesFromIDBoxes (IDBoxes IDBox);
    IDSides getIDSideFromMatrixRow (int xRow);

}
