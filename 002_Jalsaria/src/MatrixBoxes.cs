/*
 * Holds the board's box occupancy as a grid of BoxModel indexed by side and position along that
 * side. Every change made through fillBox, unfillBox, fillSide and unfillSide dispatches a filled
 * or unfilled signal carrying the box id, so box views can follow the model. The query methods
 * only read the grid. Dimensions and the mapping from coordinates to ids come from MatrixBase.
 * GetModelClone hands out an independent copy of the occupancy.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatrixBoxes : MatrixBase,IMatrixBoxes
{	
	private BoxModel[,] matrixBox;
	
	/// <summary>
	/// Strange sets the injected signals after construction, so the constructor only builds the
	/// grid and dispatches nothing.
	/// </summary>
	public MatrixBoxes()
	{		
		this.inizializeMatrix<BoxModel>(ref matrixBox);
	}
	[Inject]
	public BoxFilledDDDSignal boxFilledDDDSignal{get;set;}
	[Inject]
	public BoxUnFilledDDDSignal boxUnFilledDDDSignal{get;set;}
	
	public void fillBox(int row,int column)
	{
		matrixBox[row,column].fill();
		IDBoxes id = getIDBoxFromMatrixCoordinates(row,column);
		// Dispatches even if the box was already full, so a repeated fill signals again.
		boxFilledDDDSignal.Dispatch(id);			
	}
	public void unfillBox(int row,int column)
	{
		matrixBox[row,column].unFill();
		IDBoxes idBox = getIDBoxFromMatrixCoordinates(row,column);
		boxUnFilledDDDSignal.Dispatch(idBox);
	}
	public bool isBoxEmpty(int row,int column)
	{
		return matrixBox[row,column].IsEmpty;
	}
	public bool isBoxFull(int row,int column)
	{
		return !matrixBox[row,column].IsEmpty;
	}
	/// <summary>
	/// Treats the first index as the side: every box along that side is filled and signalled.
	/// </summary>
	public void fillSide(int side)
	{		
		for (int i = 0; i < boxesPerSide; i++)
		{
			matrixBox[side,i].fill();
			boxFilledDDDSignal.Dispatch(getIDBoxFromMatrixCoordinates(side,i));
		}
	}
	public void unfillSide(int side)
	{		
		for (int i = 0; i < boxesPerSide; i++)
		{
			matrixBox[side,i].unFill();
			boxUnFilledDDDSignal.Dispatch(getIDBoxFromMatrixCoordinates(side,i));
		}
	}
	public bool isSideFull(int side)
	{
		bool result = true;
		
		// The loop condition stops at the first empty box once result turns false.
		for (int i = 0; result && i < boxesPerSide; i++)
		{
			if (matrixBox[side,i].IsEmpty)
			{
				result = false;
			}
		}
		
		return result;
	}
	public bool isSideEmpty(int side)
	{
		bool result = true;
		
		for (int i = 0; result && i < boxesPerSide; i++)
		{
			if (! matrixBox[side,i].IsEmpty)
			{
				result = false;
			}
		}
		
		return result;
	}
	public int getOccupiedBoxesInMatrix()
	{
		int occupied = 0;
		
		for (int i = 0;i < sides; i++)
		{
			for (int j = 0; j < boxesPerSide; j++)
			{
				if (!isBoxEmpty(i,j))
				{
					occupied++;
				}
			}
		}
		return occupied;
	}
	public List<IDBoxes> getOccupiedIDBoxes()
	{
		List<IDBoxes> result = new List<IDBoxes>();
		for (int i = 0;i < sides ; i++)
		{
			for (int j = 0; j < boxesPerSide; j++)
			{
				if (! isBoxEmpty(i,j))
				{
					result.Add(getIDBoxFromMatrixCoordinates(i,j));
				}
			}
		}
		return result;
	}
	public bool isMatrixFull()
	{
		bool isFull = false;
		// For example, with 4 sides of 3 boxes, the matrix is full only when all 12 boxes are
		// occupied.
		int boxesInMatrix = sides * boxesPerSide;
		if(getOccupiedBoxesInMatrix() == boxesInMatrix)
		{
			isFull = true;
		}
		return isFull;
	}
	public void unfillAllBoxes()
	{
		for (int i = 0;i < sides; i++)
		{
			for (int j = 0; j < boxesPerSide; j++)
			{
				// Only boxes that are currently full are unfilled, so unfilled signals go out just
				// for those boxes.
				if (! matrixBox[i,j].IsEmpty)
				{
					unfillBox(i,j);
				}
			}
		}
	}
	public BoxModel[,] GetModelClone()
	{
		BoxModel[,] result = new BoxModel[sides,boxesPerSide];
		for (int i = 0;i < sides; i++)
		{
			for (int j = 0; j < boxesPerSide; j++)
			{	
				var currentBoxModel = matrixBox[i,j];
				// A new BoxModel per cell, so changes to the returned grid do not touch this
				// matrix.
				var clonedBoxModel = new BoxModel(currentBoxModel.IsEmpty);
				result[i,j] = clonedBoxModel;			
			}
		}
		
		return result;
	}
	
	
	public void fillBox(MatrixCoordinates matrixCoordinates)
	{
		fillBox (matrixCoordinates.Row,matrixCoordinates.Column);
	}
	
	public void unfillBox(MatrixCoordinates matrixCoordinates)
	{
		unfillBox(matrixCoordinates.Row,matrixCoordinates.Column);
	}
	
	public bool isBoxEmpty(MatrixCoordinates matrixCoordinates)
	{
		return isBoxEmpty(matrixCoordinates.Row,matrixCoordinates.Column);
	}
	
	public bool isBoxFull(MatrixCoordinates matrixCoordinates)
	{
		return isBoxFull(matrixCoordinates.Row,matrixCoordinates.Column);
	}
}
