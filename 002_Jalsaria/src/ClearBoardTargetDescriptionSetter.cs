/*
 * Fills a clear-board target widget whose children are, in order, an image placeholder, a
 * description text and a quantity text. SetClearboardDescription writes the full sentence.
 * SetOnlyImageDescription lifts the image and writes just the count. GetLargeDescription returns a
 * localized long text.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class ClearBoardTargetDescriptionSetter : MonoBehaviour {

	const int ImagePhFicoOrder = 0;
	const int DescriptionTextFicoOrder = 1;
	const int QuantityTextFicoOrder = 2;

	public void SetClearboardDescription(int clearRequested){
		// Only values above 1 pick the plural suffix. For 3 the text is the prefix, then " 3 ",
		// then the plural suffix; 1, 0 and negatives take the singular.
		string suffixString = (clearRequested > 1) ? "Panels/TargetInfoPanel/ClearboardDescription/SuffixPlural" : "Panels/TargetInfoPanel/ClearboardDescription/SuffixSingular";


		this.transform.GetChild (DescriptionTextFicoOrder).GetComponent<Text> ().text = 
			I2.Loc.ScriptLocalization.Get ("Panels/TargetInfoPanel/ClearboardDescription/Prefix")
			+  " " + clearRequested + " " + ScriptLocalization.Get (suffixString);
	}

	public void SetOnlyImageDescription(int clearRequested){
		Transform ImagePh = this.transform.GetChild (ImagePhFicoOrder);

		// Sposto piu' in alto la PH di 3
		ImagePh.localPosition = new Vector3(0,3);

		// Setto la quantita a cancellare
		this.transform.GetChild (QuantityTextFicoOrder).GetComponent<Text> ().text = "" + clearRequested;
	}

	public string GetLargeDescription(){
		return I2.Loc.ScriptLocalization.Get ("Panels/TargetInfoPanel/ClearboardDescription/LargeDescription");
	}
}
