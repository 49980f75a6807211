/*
 * Shows a board-state target as image only: hides child 1 (the text), draws the state through the
 * inherited SetBoardState, then centres child 0 (the image) at scale 1.1. GetLargeDescription
 * returns a localized long text.
 */
using UnityEngine;
using I2.Loc;

public class BoardStateTargetDescriptionSetter : BoardStateTargetView {

	const int BoardImageFicoOrder = 0;
	const int TextFicoOrder = 1;

	public void SetOnlyImage(IBoardStateParameter[] targetParams){
		// Disabilito il testo
		this.transform.GetChild (TextFicoOrder).gameObject.SetActive (false);

		// Sposto l'immagine al centro
		SetBoardState (targetParams);

		Transform BoardImage = this.transform.GetChild (BoardImageFicoOrder);
		BoardImage.localPosition = Vector3.zero;

		BoardImage.localScale = new Vector3 (1.1f,1.1f);
	}

	public string GetLargeDescription ()
	{
		return ScriptLocalization.Get ("Panels/TargetInfoPanel/MatchThisBoardState/LargeDescription");
	}
}
