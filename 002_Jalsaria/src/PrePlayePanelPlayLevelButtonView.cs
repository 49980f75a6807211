/*
 * Play button of the preplay panel. It stores a level number; after a tap and a 0.1-second delay
 * it closes the panel at once and dispatches that number on playLevelButtonPressedDDDSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class PrePlayePanelPlayLevelButtonView : View, IButton {

	public GeneralPanelAnimatorController generalPanelAnimatorController;

	int levelNumberFromPallino;

	bool levelLoadPending;

	[Inject]
	public PlayLevelButtonPressedDDDSignal playLevelButtonPressedDDDSignal{get;set;}

	public void init(){
		
	}

	public void onTap(){
		// Starting is delayed 0.1 seconds; repeated taps within that time are ignored.
		if (levelLoadPending) {
			return;
		}
		levelLoadPending = true;
		SuperInvoke.Run (LoadLevel, 0.1f);
	}

	public void setLevelNumber(int levelNumberFromPallino){
		this.levelNumberFromPallino = levelNumberFromPallino;
	}

	public int getLevelNumber(){
		return levelNumberFromPallino;
	}

	/// <summary>
	/// The panel is closed before the dispatch. The level stays 0 if setLevelNumber was never
	/// called.
	/// </summary>
	private void LoadLevel(){
		generalPanelAnimatorController.exitFromSceneImmediately ();
		playLevelButtonPressedDDDSignal.Dispatch (levelNumberFromPallino);
		levelLoadPending = false;
	}
}
