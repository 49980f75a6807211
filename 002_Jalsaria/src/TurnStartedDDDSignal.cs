/*
 * Signal that carries one int value to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class TurnStartedDDDSignal : Signal <int>{
}
