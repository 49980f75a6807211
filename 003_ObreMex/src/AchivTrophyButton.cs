/*
 * Opens the Google Play Game Services achievements screen via Prime31 when the button is tapped.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class AchivTrophyButton : View , IButton{
	
	#region IButton implementation
	public void onTap ()
	{
		Show_AndroidPlayServiceUI();
		}
	#endregion
	
	private void Show_AndroidPlayServiceUI(){
			Prime31.PlayGameServices.showAchievements();
	}
}
