/*
 * Shows a character gate made of three tk2dSprites, a kindly ring and an evil ring with an evil
 * background, by tweening their alpha with DOTween. The evil pair always fades the opposite way
 * from the kindly ring: 0.1 s to evil on a toggle, 0.7 s to evil and 0.5 s back to kindly.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class CharacterGateView : ToggleeView {

	public GameObject Character_EVIL_Gate_Anello;
	public GameObject Character_KINDLY_Gate_Anello;
	public GameObject Character_EVIL_Gate_BG;

	public void Init () {
		goToggleeName = GOToggleeName.CharacterAnticipationGate;
	}

	/// <summary>
	/// The kindly ring is faded out here and stays active, so a later fade back makes it visible again.
	/// </summary>
	public void InitializeEVILGate () {
		Character_KINDLY_Gate_Anello.GetComponent<tk2dSprite> ().DOFade (0f, 0.1f);

		Character_EVIL_Gate_Anello.GetComponent<tk2dSprite> ().DOFade (1f, 0.1f);
		Character_EVIL_Gate_BG.GetComponent<tk2dSprite> ().DOFade (1f, 0.1f);

	}
		
	public void FadeToTheEVILGate(){
		Character_KINDLY_Gate_Anello.GetComponent<tk2dSprite>().DOFade(0, 0.7f);

		Character_EVIL_Gate_Anello.GetComponent<tk2dSprite>().DOFade(1, 0.7f);
		Character_EVIL_Gate_BG.GetComponent<tk2dSprite>().DOFade(1, 0.7f);
	}

	public void FadeToTheKINDLYGate(){

		Character_KINDLY_Gate_Anello.GetComponent<tk2dSprite> ().DOFade (1f, 0.5f);



		Character_EVIL_Gate_Anello.GetComponent<tk2dSprite>().DOFade(0, 0.5f);
		Character_EVIL_Gate_BG.GetComponent<tk2dSprite>().DOFade(0, 0.5f);



	}

	/// <summary>
	/// The assigned color carries alpha as well, so it also changes the ring visibility that the
	/// fades control.
	/// </summary>
	public void setColoredGateColor(Color color){
		Character_KINDLY_Gate_Anello.GetComponent<tk2dSprite> ().color = color;
	}


}
