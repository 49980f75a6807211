/*
 * Signal carrying the tool's move target and the mediator to call back.
 */
using strange.extensions.signal.impl;

public class BoomerangUseSignal : Signal<MovingMT_TO, BoomerangMediator>
{
}
