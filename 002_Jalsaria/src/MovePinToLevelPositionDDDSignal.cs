/*
 * Carries the level number the pin should animate toward.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class MovePinToLevelPositionDDDSignal : Signal<int>
{
}
