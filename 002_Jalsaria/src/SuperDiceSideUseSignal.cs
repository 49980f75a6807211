/*
 * A signal carrying the tool's move target and the dispatching mediator, so the handler can call
 * back.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class SuperDiceSideUseSignal : Signal<MovingMT_TO, SuperDiceMediator>
{
}
