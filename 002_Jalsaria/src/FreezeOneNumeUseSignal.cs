/*
 * Signal that carries the moving tool's data and the mediator that raised it.
 */
using strange.extensions.signal.impl;

public class FreezeOneNumeUseSignal : Signal<MovingMT_TO, FreezeOneNumeMediator>
{
}
