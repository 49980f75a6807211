/*
 * Label that stores the latest time string and copies it into its Text component every frame.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using I2.Loc;

public class VisualTimerView : View {

    private Text timeText;
	private string timeString = string.Empty;


	internal void init(){
		timeText = GetComponent<Text>();
	} 

	public void setTime (string timeString)
    {
        this.timeString = timeString;
    }

	private void Update() {
		timeText.text = timeString;
	}

	public void LivesAreFulled()
    {
		// The next setTime call replaces this, so a later timer change overwrites the full text.
		timeString = ScriptLocalization.Get ("CommonKey/Full");
	}
}
