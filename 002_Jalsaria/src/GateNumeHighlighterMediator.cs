/*
 * Mediator that initialises GateNumeHighlighterView and maps HighlightNumeInGateDDDSignal to
 * Highlight and DeHighlightNumeInGateDDDSignal to DeHighlight, removing both listeners on removal.
 * Init must run before either signal fires, because the view caches its sprites and default colour
 * there.
 */
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;

public class GateNumeHighlighterMediator : Mediator
{
	[Inject]
	public GateNumeHighlighterView gateNumeHighlighterView { get; set; }

	[Inject]
	public HighlightNumeInGateDDDSignal highlightNumeInGateDddSignal { get; set; }
	[Inject]
	public DeHighlightNumeInGateDDDSignal deHighlightNumeInGateDddSignal { get; set; }

	public override void OnRegister()
	{
		gateNumeHighlighterView.Init();
		highlightNumeInGateDddSignal.AddListener(Highlight);
		deHighlightNumeInGateDddSignal.AddListener(DeHighlight);
	}

	public override void OnRemove()
	{
		highlightNumeInGateDddSignal.RemoveListener(Highlight);
		deHighlightNumeInGateDddSignal.RemoveListener(DeHighlight);
	}

	private void Highlight()
	{
		gateNumeHighlighterView.Highlight();
	}

	private void DeHighlight()
	{
		gateNumeHighlighterView.DeHighlight();
	}
}
