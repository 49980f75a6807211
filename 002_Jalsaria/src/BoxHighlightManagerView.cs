/*
 * Keeps one BoxHighlighter per box ID found in the scene. It turns highlights on for the boxes
 * that a magic tool's policy selects, or turns them off for all boxes at once.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.mediation.api;

public class BoxHighlightManagerView : View
{
    /// <summary>
    /// Keyed by the ID parsed from each box GameObject's name, and filled once by Init.
    /// </summary>
    private Dictionary<IDBoxes, BoxHighlighter> highlitersTable = new Dictionary<IDBoxes, BoxHighlighter>();

    [Inject]
    public IHighlightPoliciesBijector highlightPoliciesBijector {get;set;}

    public void Init()
    {
        foreach (GameObject currentBox in GPElementGOsFinder.GetAllBoxGOsInScene()) {
            IDBoxes currentBoxID = GONamesBijector.getIDBoxFromBoxGOName(currentBox.name);
            BoxHighlighter currentHighlighter = currentBox.GetComponent<BoxView>().GethiHighlighter();
            // Dictionary.Add throws if two box objects map to the same ID.
            highlitersTable.Add(currentBoxID, currentHighlighter);
        }
    }

    public void HighlightTheseBoxes(IDMagicTools mt, IDBoxes targetBox)
    {
        IHighlightPolicy policy = highlightPoliciesBijector.GetHighlightPolicy(mt);
        List<IDBoxes> boxesToHighlight = policy.GetBoxesToHighlight(targetBox);

        if (boxesToHighlight.Count > 0) {
            for (int i = 0; i < boxesToHighlight.Count; i++) {
                // The indexer throws if the policy returns an ID with no box in the scene; boxes
                // already highlighted earlier in the loop stay on.
                BoxHighlighter currentHighlighter = highlitersTable[boxesToHighlight[i]];
                currentHighlighter.Highlight();
            }
        }
    }

    public void DeHighlightAllBoxes()
    {
        foreach (BoxHighlighter highlighter in highlitersTable.Values) {
            highlighter.DeHighLight();
        }
    }
}
