/*
 * Writes the points and colour into the Text of TrisScoreText and fires the Start animator
 * trigger. ResetTrisScoreText clears the text again.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class TrisScoreView : View
{
	/// <summary>
	/// Set per instance; TrisScoreMediator compares it with each signal's side.
	/// </summary>
	public int side;
	public GameObject TrisScoreText;

	private Animator animator;
	private Color32 RGBColor;

	internal void init()
	{
		animator = GetComponent<Animator>();
	}

	public void VisualizePoints(int trispoints, Color32 newColor){
		TrisScoreText.GetComponent<Text>().text = trispoints.ToString();
		TrisScoreText.GetComponent<Text>().color = newColor;
		animator.SetTrigger("Start");
	}

	public void ResetTrisScoreText(){
		TrisScoreText.GetComponent<Text> ().text = string.Empty;

	}
}
