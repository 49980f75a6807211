/*
 * Shows a stored integer in this object's Text, rewriting it from the stored value every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuantityULongTextUpdater : MonoBehaviour {

	private Text textQuantity;
	private int ulongQuantity;
	
	/// <summary>
	/// Must run before the first Update, which writes to the Text fetched here.
	/// </summary>
	public void init () {
		textQuantity = GetComponent <Text>();
	}
	
	void Update () {
		covertIntToText();
	}

	internal void updateVisualTextQuantity(int value)
	{
		ulongQuantity = value;
		covertIntToText ();
	}

	private void covertIntToText()
	{
		textQuantity.text = "" + ulongQuantity;
	}

}
