/*
 * Shows a collect-colour target as a tk2d face sprite chosen by colour, plus text.
 * SetCollectTargetDescription sets the face and the sentence "prefix quantity colour-name".
 * SetFaceAndQuantityDescription moves the face down and writes only the number into child 2.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class CollectTargetDescriptionSetter : MonoBehaviour {
	
	const int DescriptionTextFicoOrder = 1;
	const int QuantityTextFicoOrder = 2;
	
	public void SetCollectTargetDescription(GameColors color, int quantity){
		// GetComponentInChildren returns the first tk2dSprite it finds, starting with this object,
		// so the face must be the first one.
		SetFace (GetComponentInChildren<tk2dSprite>(),color);

		SetText (color, quantity);
	}

	public void SetFaceAndQuantityDescription(GameColors color, int quantity){
		tk2dSprite face = GetComponentInChildren<tk2dSprite> ();

		// Sposto in basso la face
		face.transform.localPosition = new Vector2 (0, -2.5f);

		SetFace (face, color);

		this.transform.GetChild (QuantityTextFicoOrder).GetComponent<Text> ().text = "" + quantity;
	}
	
	public static string GetLargeDescription(){
		return I2.Loc.ScriptLocalization.Get ("Panels/TargetInfoPanel/CollectNume/LargeDescription");
	}

	void SetText(GameColors color, int quantity){
		this.transform.GetChild (DescriptionTextFicoOrder).GetComponent<Text>().text
			= ScriptLocalization.Get ("Panels/TargetInfoPanel/CollectNume/Prefix") + " " 
				+ quantity + " " + ColorBijector.GetNumeNameFromColor(color);
	}
	
	void SetFace(tk2dSprite face, GameColors color){
		// A colour outside the six cases keeps id 0, so the face shows sprite 0 of its collection.
		int animationId = 0;
		switch(color){
		case GameColors.ORANGE:
			animationId = 50;
			break;

		case GameColors.BLUE:
			animationId = 47;
			break;

		case GameColors.GREEN:
			animationId = 51;
			break;

		case GameColors.YELLOW:
			animationId = 49;
			break;

		case GameColors.VIOLET:
			animationId = 46;
			break;

		case GameColors.RED:
			animationId = 48;
			break;
		}
		
		face.SetSprite (face.Collection, animationId);
	}
}
