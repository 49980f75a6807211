/*
 * Carries the moving tool's data and the mediator when the paintbrush collides with a gate.
 */
using strange.extensions.signal.impl;

public class PaintbrushGateUsageSignal:Signal<MovingMT_TO, PaintbrushMediator>
{
	public PaintbrushGateUsageSignal ()
	{
	}
}
