/*
 * Fills and shows the preplay panel. The level number goes into a localized label, to the play
 * button, to the target image and to the info button. SetStars switches star objects on.
 * ShowPanelInScene plays the enter animation through the GeneralPanelAnimatorController on the
 * same GameObject, which Awake fetches.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;

public class PreplayPanelView : View
{
	public Text levelNumberText;

	public Text textTarget;
	public GameObject[] ActiveStars;

	/// <summary>
	/// This flag is static, so all instances share it; it is true from OnEnable until OnDisable.
	/// </summary>
	public static bool InScene;

	GeneralPanelAnimatorController generalPanelAnimatorController;

	public PrePlayePanelPlayLevelButtonView prePlayePanelPlayLevelButtonView;

	public TargetInPreplayPutter targetInPreplayPutter;
	public ShowTargetInfoPanelButtonInPreplay showTargetInfoPanelButtonInPreplay;

	protected override void Awake(){
		base.Awake ();

		generalPanelAnimatorController = GetComponent<GeneralPanelAnimatorController> ();
	}
	
	public void SetLevelNumber (int levelNumberFromPallino)
	{
		levelNumberText.text = I2.Loc.ScriptLocalization.Get("CommonKey/Level") + " " + levelNumberFromPallino;

		prePlayePanelPlayLevelButtonView.setLevelNumber (levelNumberFromPallino);
	}

	public void SetStars (int starsNumber)
	{
		// Only stars below starsNumber light. With 3 stars and starsNumber 2, indexes 0 and 1 turn
		// on and index 2 turns off; 0 or less turns all of them off.
		for (int indexer = 0; indexer < ActiveStars.Length; indexer++) {
			ActiveStars [indexer].SetActive (indexer < starsNumber);
		}
	}

	public void SetTargetVisually(int levelNumber){
		// Setto anche la PH visuale
		targetInPreplayPutter.SetTargetInScene (levelNumber);

		// Setto il pulsante nella pancera 
		showTargetInfoPanelButtonInPreplay.SetLevelNumber (levelNumber);
	}

	public void ShowPanelInScene(){
		generalPanelAnimatorController.enterInScene ();
	}

	public void DespawnMeNow()
	{

	}

	public void OnEnable(){
		InScene = true;
	}

	public void OnDisable(){
		InScene = false;
	}
}
