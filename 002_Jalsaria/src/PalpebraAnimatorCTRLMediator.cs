using strange.extensions.mediation.impl;

/// <summary>
/// Mediates a character's eyelid controller; the blinking itself is driven by AutoPalpebraCloser,
/// so no signal reaches the view.
/// </summary>
public class PalpebraAnimatorCTRLMediator : Mediator
{
	[Inject]
	public PalpebraAnimatorCTRL palpebraAnimatorCTRL { get; set; }
}
