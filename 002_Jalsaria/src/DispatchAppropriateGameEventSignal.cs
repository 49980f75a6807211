/*
 * Signal carrying one GameEventsFlags value, dispatched by GlobalGameEventsChecker once an event
 * is found.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class DispatchAppropriateGameEventSignal : Signal<GameEventsFlags>
{
}
