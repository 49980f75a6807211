/*
 * Dispatched by DiceMediator on a gate collision, carrying the tool transfer object and the
 * mediator.
 */
using strange.extensions.signal.impl;


public class DiceGateUsageSignal : Signal<MovingMT_TO, DiceMediator>
{

	public DiceGateUsageSignal () : base()
	{       
	}
}
