/*
 * Dispatched by DiceMediator on a box collision, carrying the tool transfer object and the
 * mediator.
 */
using strange.extensions.signal.impl;


public class DiceUseSignal : Signal<MovingMT_TO, DiceMediator>
{

	public DiceUseSignal () : base()
	{
	}
}
