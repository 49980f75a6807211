/*
 * Describes one tris: its type flags, side, color, number, the numes on that side and the
 * multiplier state before and after it. A default instance marks an absent tris with NoTris,
 * NO_COLOR, -1 values and an empty nume array. The print methods build multi-line text for
 * logging.
 */
using UnityEngine;

public class TripInfoTO {

	private TripTypeFlags tripType;
	private int trisSide;
	private GameColors trisColor;
	private int trisNumber;
	private NumeModel[] numesInSide;
	private MultiplierModel multiplierStateBeforeTris,multiplierStateAfterTris;

	public TripInfoTO() {
		trisColor = GameColors.NO_COLOR;
		trisNumber = -1;
		trisSide = -1;
		tripType = TripTypeFlags.NoTris;
		numesInSide = new NumeModel[0];
		multiplierStateBeforeTris = new MultiplierModel ();
		multiplierStateAfterTris = new MultiplierModel ();
	}


	/// <summary>
	/// Copies the scalar fields and a fresh array of the same nume references, shares the source's
	/// before-tris multiplier object, and starts a new after-tris multiplier rather than copying
	/// it.
	/// </summary>
	public TripInfoTO(TripInfoTO otherTripInfoTO) {
		trisColor = otherTripInfoTO.TrisColor;
		trisNumber = otherTripInfoTO.TrisNumber;
		trisSide = otherTripInfoTO.TrisSide;
		tripType = otherTripInfoTO.TrisType;
		setNumesInSide(otherTripInfoTO.numesInSide);
		multiplierStateBeforeTris = otherTripInfoTO.multiplierStateBeforeTris ;
		multiplierStateAfterTris = new MultiplierModel ();
	}

	public TripTypeFlags TrisType {
		get {
			return tripType;
		}
		set {
			tripType = value;
		}
	}
	
	public int TrisSide {
		get {
			return trisSide;
		}
		set {
			trisSide = value;
		}
	}
	
	public GameColors TrisColor {
		get {
			return trisColor;
		}
		set {
			trisColor = value;
		}
	}

	public int TrisNumber {
		get {
			return trisNumber;
		}
		set {
			trisNumber = value;
		}
	}

	public NumeModel[] NumesInSide {
		get {
			return numesInSide;
		}
		private set {
			numesInSide = value;
		}
	}

	public MultiplierModel MultiplierStateBeforeTris {
		get {
			return multiplierStateBeforeTris;
		}
		set {
			multiplierStateBeforeTris = value;
		}
	}

	public MultiplierModel MultiplierStateAfterTris {
		get {
			return multiplierStateAfterTris;
		}
		set {
			multiplierStateAfterTris = value;
		}
	}
		

	/// <summary>
	/// Builds a new array so later changes to the caller's array don't reach this one; the
	/// NumeModel objects themselves stay shared. A null argument throws on Length.
	/// </summary>
	public void setNumesInSide(NumeModel[] numes){
		numesInSide = new NumeModel [numes.Length];
		for (int i = 0; i < numesInSide.Length; i++) {
			numesInSide [i] = numes [i];
		}
	}



	public string printInfo() {
		string s = string.Empty;


		s += "TrisType = " + TrisType + "\n";

		s += "TrisSide = " + TrisSide + "\n";

		s += "TrisNumber = " + TrisNumber + "\n";

		s += "NumesInSide = " + printeNumesInSide () + "\n";

		s += "MultiplierStateBeforeTris.Factor = " + MultiplierStateBeforeTris.Factor + "\n";

		s += "MultiplierStateBeforeTris.MColor = " + MultiplierStateBeforeTris.MColor + "\n"; 

		s += "MultiplierStateAfterTris.Factor = " + MultiplierStateAfterTris.Factor + "\n";

		s += "MultiplierStateAfterTris.MColor = " + MultiplierStateAfterTris.MColor + "\n";

		return s;
	}

	/// <summary>
	/// With two numes the text is (0. Color:c0, Number: n0) -(1. Color:c1, Number: n1), the
	/// separator dropped after the last entry; an empty array gives an empty string.
	/// </summary>
	public string printeNumesInSide() {
		string s = string.Empty;

		for (int i = 0; i < numesInSide.Length; i++) {
			if (i == numesInSide.Length-1)
				s += "(" + i + ". Color:" + numesInSide [i].Color + ", Number: " + numesInSide [i].Number + ")";
			else 
				s += "(" + i + ". Color:" + numesInSide [i].Color + ", Number: " + numesInSide [i].Number + ") -";
		}

		return s;
	}

	/// <summary>
	/// Same format for a passed array instead of the stored one, and it also logs the array length
	/// first.
	/// </summary>
	public string printeNumesInSide(NumeModel[] numesInSide) {
		string s = string.Empty;
		Debug.Log ("numesInSide.Length = " + numesInSide.Length);
		for (int i = 0; i < numesInSide.Length; i++) {
			if (i == numesInSide.Length-1)
				s += "(" + i + ". Color:" + numesInSide [i].Color + ", Number: " + numesInSide [i].Number + ")";
			else 
				s += "(" + i + ". Color:" + numesInSide [i].Color + ", Number: " + numesInSide [i].Number + ") -";
		}

		return s;
	}
}
