/*
 * Shows or hides a box's outline sprite. Showing also forces its colour to opaque white, while
 * hiding leaves the colour as it was.
 */
using UnityEngine;

public class BoxHighlighter : MonoBehaviour {

	public tk2dSprite contornoHighlighted;

	private Color defaultColor;

	private static readonly Color HIGHLIGHT_COLOR = new Color32 ((byte) 255, (byte) 255, (byte) 255, (byte) 255);

	public void Highlight()
	{
		contornoHighlighted.gameObject.SetActive (true);
		contornoHighlighted.color = HIGHLIGHT_COLOR;
	}

	public void DeHighLight()
	{
		contornoHighlighted.gameObject.SetActive (false);
	}

}
