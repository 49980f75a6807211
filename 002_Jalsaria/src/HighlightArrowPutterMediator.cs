/*
 * Initialises the putter view on registration and spawns one highlight arrow every time the
 * tutorial level signal fires, ignoring the level number. OnRemove unsubscribes the handler.
 */
using strange.extensions.mediation.impl;

public class HighlightArrowPutterMediator: Mediator {
	[Inject]
	public HighlightArrowPutterView highlightArrowPutterView
	{
		get;
		set;
	}
    [Inject]
    public SetTutorialLevelDDDSignal setTutorialLevelDddSignal
    {
        get;
        set;
    }
    override public void OnRegister()
        {
        highlightArrowPutterView.Init();
        setTutorialLevelDddSignal.AddListener(PutHighlightArrow);
    }
    override public void OnRemove()
    {
        setTutorialLevelDddSignal.RemoveListener(PutHighlightArrow);
    }

    private void PutHighlightArrow(int level)
    {
        highlightArrowPutterView.PutHighlightArrow();
    }
}
