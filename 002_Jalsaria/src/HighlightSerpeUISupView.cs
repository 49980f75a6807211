/*
 * Moves a fixed set of objects between two sorting layers. Init collects every MeshRenderer and
 * Canvas under HighlitableGOs, and HighlightMe then sets all of them to one layer id.
 */
using UnityEngine;
using System.Collections.Generic;

public class HighlightSerpeUISupView : ToggleeView {
	
	public GameObject[] HighlitableGOs;
	
	private List<MeshRenderer> foundSprites = new List<MeshRenderer>();
	private List<Canvas> foundCanvas = new List<Canvas>();
	
	public void Init()
	{
		goToggleeName = GOToggleeName.HighlightSerpeUISup;
		for (int i = 0; i < HighlitableGOs.Length; i++) {
			foundSprites.AddRange(HighlitableGOs[i].GetComponentsInChildren<MeshRenderer>());
			foundCanvas.AddRange(HighlitableGOs[i].GetComponentsInChildren<Canvas>());
		}
	}
	
	public void HighlightMe(ToggleState toggleState)
	{
		int sortingLayerID;
		// ToggleUp selects the first id; any other state selects the second.
		if(toggleState == ToggleState.ToggleUp)
			sortingLayerID = 1430862371;
		else
			sortingLayerID = 567355489;

		
		for (int i = 0; i < foundSprites.Count; i++) {
			foundSprites[i].sortingLayerID = sortingLayerID;
		}
		
		for (int i = 0; i < foundCanvas.Count; i++) {
			foundCanvas[i].sortingLayerID = sortingLayerID;
		}
	}
}
