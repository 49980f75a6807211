/*
 * Exposes a highlight colour as a component field editable in the inspector.
 */
using UnityEngine;

public class HighlightColorTuning : MonoBehaviour {

	public Color HIGHLIGHT_COLOR;
}
