/*
 * Holds a snapshot of one side's multiplier: its side, color and factor. The default constructor
 * gives side -1, no color and factor 1, and instances order by factor.
 */
using UnityEngine;
using System;

public class MultiplierInfoTO : IComparable<MultiplierInfoTO>
{
	private int side;
	private GameColors mColor;
	private int factor;

	public MultiplierInfoTO(){
		this.side = -1;
		this.mColor = GameColors.NO_COLOR;
		this.factor = 1;
	}

	public MultiplierInfoTO (int side, GameColors mColor, int factor){
		this.side = side;
		this.mColor = mColor;
		this.factor = factor;
	}

	#region Getters & Setters

	public int Side {
		get {
			return side;
		}
		set {
			side = value;
		}
	}

	public GameColors MColor {
		get {
			return mColor;
		}
		set {
			mColor = value;
		}
	}

	public int Factor {
		get {
			return factor;
		}
		set {
			factor = value;
		}
	}
	#endregion
	
	#region IComparable implementation

	public int CompareTo (MultiplierInfoTO other)
	{
		// Subtraction yields ascending order: factor 3 against 7 gives -4, so smaller factors sort
		// first. A null other throws.
		return Factor - other.Factor;
	}

	#endregion
}
