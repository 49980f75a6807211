/*
 * Declares a strange signal that passes one int to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class LordePlayedMovesIncreasedDDDSignal : Signal<int>
{
}
