/*
 * Shows or hides this object's SpriteRenderer in step with the big button enable and disable
 * signals.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TutBlueImageMView : View
{
    [Inject]
    public EnableBigButtonDCDSignal enableBigButtonDCDSignal
    {
        get;
        set;
    }
    [Inject]
    public DisableBigButtonDCDSignal disableBigButtonDCDSignal
    {
        get;
        set;
    }

    private SpriteRenderer mySpriteRenderer;

	protected override void Start () {
        base.Start();
        // Cached before subscribing, so no handler can run before the renderer is known.
        mySpriteRenderer = GetComponent<SpriteRenderer>();

        enableBigButtonDCDSignal.AddListener(enableMe);
        disableBigButtonDCDSignal.AddListener(disableMe);
    }

    public void enableMe()
    {
        toggleMe(true);
    }
    public void disableMe()
    {
        toggleMe(false);
    }

    public void toggleMe(bool enableMe)
    {
        mySpriteRenderer.enabled = enableMe;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Detaches the same handlers, so the signals no longer call into a destroyed object.
        enableBigButtonDCDSignal.RemoveListener(enableMe);
        disableBigButtonDCDSignal.RemoveListener(disableMe);
    }
}
