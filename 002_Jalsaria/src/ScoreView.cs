/*
 * Writes the score as decimal text into the Text component that init caches.
 */
using strange.extensions.mediation.impl;
using UnityEngine.UI;

public class ScoreView : View
{
	private Text points;

	internal void init()
	{
		points = GetComponent<Text> ();
	}

	public void setScoreText(int scorePoints){
		points.text = scorePoints.ToString();
	}
}
