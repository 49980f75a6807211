/*
 * Writes an integer into a UI Text, showing "0" for zero and negative values.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuantityIntTextUpdater : MonoBehaviour {

	public Text textQuantity;

	/// <summary>
	/// Needed before updates when textQuantity is unassigned.
	/// </summary>
	public void initializator(){
		if (textQuantity == null) {
			textQuantity = GetComponentInChildren<Text> ();
		}
	}

	public void updateVisualTextQuantity(int value){

		if (value <= 0) {
			textQuantity.text = "0";
		} else {
			textQuantity.text = "" + value;
		}
	}

}
