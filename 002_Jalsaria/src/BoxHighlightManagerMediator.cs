/*
 * Connects two signals to the box highlight view: a highlight request carrying a magic tool and a
 * target box, and a clear-all request. OnRegister builds the view's box table before subscribing,
 * so no request reaches an empty table. OnRemove drops both subscriptions.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.mediation.api;

public class BoxHighlightManagerMediator : Mediator
{
    [Inject]
    public BoxHighlightManagerView boxHighlightManagerView {get;set;}

    [Inject]
    public HighLightTargetBoxesBoxesDDDSignal HighLightTargetBoxesBoxesDddSignal {get;set;}

    [Inject]
    public DeHighlightAllBoxesDDDSignal deHighlightAllBoxesDddSignal {get;set;}


    public override void OnRegister()
    {
        // Must run before the listeners are added, since HighlightTheseBoxes looks boxes up in the
        // table that Init fills.
        boxHighlightManagerView.Init();
        HighLightTargetBoxesBoxesDddSignal.AddListener(HighlightTheseBoxes);
        deHighlightAllBoxesDddSignal.AddListener(DeHighlightAllBoxes);
    }

    public override void OnRemove()
    {
        HighLightTargetBoxesBoxesDddSignal.RemoveListener(HighlightTheseBoxes);
        deHighlightAllBoxesDddSignal.RemoveListener(DeHighlightAllBoxes);
    }

    private void HighlightTheseBoxes(IDMagicTools mt, IDBoxes targetBox)
    {
        boxHighlightManagerView.HighlightTheseBoxes(mt, targetBox);
    }

    private void DeHighlightAllBoxes()
    {
        boxHighlightManagerView.DeHighlightAllBoxes();
    }

}
