using UnityEngine;
using strange.extensions.signal.impl;

/// <summary>
/// Carries the level number where the pin is placed without animation.
/// </summary>
public class SetInitialPinLevelPositionDDDSignal : Signal<int>
{
}
