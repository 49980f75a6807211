/*
 * Shows a reach-this-number target. The full form writes the small text in child 0 and builds the
 * number. SetOnlyImage centres child 1 at scale 1.3 before building it. SetImage has
 * NumberGOsCreator create COLORED digits under Number_PH, then starts the animation component,
 * which must be on this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class ReachThisNumberTargetDescriptionSetter : MonoBehaviour {

	const int SmallTextFicoOrder = 0;
	const int ImagePhFicoOrder = 1;

	public Transform Number_PH;
	
	public void SetReachThisNumberTargetDescription(int numberToReach){
		SetSmallText (numberToReach);

		SetImage (numberToReach);
	}
	
	/// <summary>
	/// For 25 this returns the localized text followed by " 25".
	/// </summary>
	public string GetLargeDescription(int numberToReach){
		return 
			ScriptLocalization.Get ("Panels/TargetInfoPanel/ReachThisNumber/LargeDescription")
				+ " " + numberToReach;
	}

	public void SetOnlyImage(int numberToReach){
		// Sposto la PH
		Transform ImagePh = this.transform.GetChild (ImagePhFicoOrder);
		ImagePh.localPosition = Vector3.zero;

		// La faccio piu' grande
		ImagePh.localScale = new Vector3(1.3f,1.3f);

		SetImage (numberToReach);
	}

	void SetImage(int numberToReach){
		NumberGOsCreator.getIstance ().CreateAndPutNumber (numberToReach, Number_PH, NumberGOsCreator.DigitColor.COLORED);

		// Attivo anche il componente che mi fa partire l'animazione del numero
		GetComponent<ReachThisNumberTargetAnimationManager> ().StartAnimation ();
	}

	void SetSmallText(int numberToReach){
		Transform smallTextGO = this.transform.GetChild (SmallTextFicoOrder);
		
		// The child is activated before the text is written, so the text shows even if the child
		// started inactive.
		smallTextGO.gameObject.SetActive (true);
		smallTextGO.GetComponent<Text> ().text = 
			ScriptLocalization.Get ("Panels/TargetInfoPanel/ReachThisNumber/Description")
				+ " " + numberToReach;
	}
}
