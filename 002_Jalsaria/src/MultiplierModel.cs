using UnityEngine;

/// <summary>
/// increaseFactor and decreaseFactor have no bounds; callers do the clamping to ten.
/// </summary>
public class MultiplierModel : IGameElement
{
	// This could just be an untidy bunch of members in the matrixMultiplier, but following the pattern of the others matrix (like colors matrix) I've created this MultiplierModel.

	private int factor;
	private GameColors mColor;

	public MultiplierModel(){
		this.factor = 1;
		this.mColor = GameColors.NO_COLOR;
	}

	public MultiplierModel(int factor, GameColors color){
		this.factor = factor;
		this.mColor = color;
	}

	#region Getters & Setters

	public int Factor{
		get {
			return factor;
		} set {
			this.factor = value;
		}
	}

	public GameColors MColor {
		get {
			return mColor;
		} set {
			this.mColor = value;
		}
	}
	#endregion


	public void increaseFactor (){
		factor ++;
	}

	public void decreaseFactor (){
		factor --;
	}

	public void resetFactor (){
		factor = 1;
	}
}
