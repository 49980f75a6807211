/*
 * Holds the NumeModel of every box, indexed [side, box]. Inserting stores the given reference, and
 * deleting puts a new default NumeModel in its place. Counting and side queries treat a box as
 * occupied when its Color is not NO_COLOR, while thereIsNume also needs Number not -1. Coordinate
 * and ID overloads forward to the row and column versions.
 */
using System.Collections.Generic;

public class MatrixNumes : MatrixBase, IMatrixNumes
{
    private NumeModel[,] matrixNume;
    public MatrixNumes() {
        inizializeMatrix(ref matrixNume);
    }


    public NumeModel getNume(int row, int column)
    {
        return matrixNume[row, column];
    }

    public NumeModel getNume(IDBoxes idBox)
    {
        return getNume(GetMatrixCoordinatesFromIDBox(idBox));
    }

    public void insertNume(NumeModel numeToInstert, int row, int column)
    {
        // Stores the caller's object itself, so later changes to it show in the matrix.
        matrixNume[row, column] = numeToInstert;
    }


    /// <summary>
    /// Returns every box of the side, empty ones included, with array index equal to column.
    /// </summary>
    public NumeModel[] getAllNumesFromSideOld(int side)
    {
        var toReturn = new NumeModel[boxesPerSide];
        for (int column = 0; column < boxesPerSide; column++)
        {
            toReturn[column] = matrixNume[side, column];
        }
        return toReturn;

    }

    /// <summary>
    /// Skips NO_COLOR boxes, so indices no longer match columns: red, empty, blue gives a two-item
    /// array of red and blue.
    /// </summary>
    public NumeModel[] getAllNumesFromSide(int side)
    {
        var allNumes = new List<NumeModel>();
        for (int column = 0; column < boxesPerSide; column++)
        {
            var currentNume = matrixNume[side, column];
            if (currentNume.Color != GameColors.NO_COLOR)
            {
                allNumes.Add(currentNume);
            }
        }
        return allNumes.ToArray();

    }

    public void deleteNume(int row, int column)
    {
        matrixNume[row, column] = new NumeModel();
    }

    public void deleteAllNumesFromSide(int row)
    {
        for (int column = 0; column < boxesPerSide; column++)
        {
            matrixNume[row, column] = new NumeModel();
        }
    }

    public void deleteAllNumesInMatrix()
    {
        // Replaces the whole array with fresh default cells.
        inizializeMatrix(ref matrixNume);
    }

    public bool thereIsNume(int row, int column)
    {
        var nume = matrixNume[row, column];
        return nume.Color != GameColors.NO_COLOR && nume.Number != -1;
    }

    public int countNumesInMatrix()
    {
        var result = 0;
        for (int side = 0; side < this.sides; side++)
        {
            for (int column = 0; column < this.boxesPerSide; column++)
            {
                // Occupancy here looks at Color only, unlike thereIsNume.
                if (this.matrixNume[side, column].Color != GameColors.NO_COLOR)
                {
                    result++;
                }
            }
        }
        return result;
    }

    public int getMaxNumesQuantity()
    {
        return this.sides * boxesPerSide;
    }

    public bool isEmpty()
    {
        return countNumesInMatrix() == 0;
    }

    public bool isFull()
    {
        // Full when every box counts as occupied, e.g. 9 of 9 on a 3 by 3 grid.
        return countNumesInMatrix() == getMaxNumesQuantity();
    }

    public NumeModel[,] GetModelClone()
    {
        var result = new NumeModel[this.sides, boxesPerSide];
        for (int side = 0; side < this.sides; side++)
        {
            for (int column = 0; column < this.boxesPerSide; column++)
            {
                var currentNumeModel = matrixNume[side, column];
                // A new NumeModel per cell, so the copy shares no cell objects with the matrix.
                var clonedNumeModel = new NumeModel(currentNumeModel.Color, currentNumeModel.Number);
                result[side, column] = clonedNumeModel;
            }
        }
        return result;
    }

    public void insertNume(NumeModel nume, MatrixCoordinates matrixCoordinates)
    {
        insertNume(nume, matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public NumeModel getNume(MatrixCoordinates matrixCoordinates)
    {
        return getNume(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public void deleteNume(MatrixCoordinates matrixCoordinates)
    {
        deleteNume(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    public bool thereIsNume(MatrixCoordinates matrixCoordinates)
    {
        return thereIsNume(matrixCoordinates.Row, matrixCoordinates.Column);
    }

    /// <summary>
    /// One group per side, an empty box shown as "( , )", and a dashed separator after each side.
    /// </summary>
    public override string ToString()
    {
        var result = string.Empty;
        for (var side = 0; side < this.sides; side++)
        {
            for (int column = 0; column < this.boxesPerSide; column++)
            {
                if (thereIsNume(side, column))
                {
                    var nume = matrixNume[side, column];
                    result += "(" + nume.Color + "," + nume.Number + ") ";
                }
                else
                {
                    result += "( , ) ";
                }
            }
            result += " -------- ";
        }
        return result;
    }
}
