/*
 * Carries the tool transfer object and the dispatching SuperPaintbrushMediator.
 */
using strange.extensions.signal.impl;

public class SuperPaintbrushUseSignal : Signal<MovingMT_TO, SuperPaintbrushMediator>
{
	public SuperPaintbrushUseSignal () : base()
	{       
	}
}
