/*
 * Spawns trippy words under its own transform at the position of its first child. It reports the
 * animation start on each spawn and the animation end when the word sends ReEnableTouch up to it.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TrippyWordsView : View {

	private Transform trippyWordAnchorPH;

	private GameObject tw;

    protected override void Awake()
    {
        base.Awake();

        trippyWordAnchorPH = transform.GetChild(0);
    }

    public void showWord(string trippyWordName)
    {
        Waller.AnimationStarted(IDAnimations.A11_TRIPPY_WORD);

        tw = Instantiate(Resources.Load(trippyWordName), trippyWordAnchorPH.position, Quaternion.identity)
				            as GameObject;

        tw.transform.SetParent(transform);
    }

    public void ReEnableTouch()
    {
        Waller.AnimationEnded(IDAnimations.A11_TRIPPY_WORD);
    }
}
