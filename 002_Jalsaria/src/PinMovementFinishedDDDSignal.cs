using UnityEngine;
using strange.extensions.signal.impl;

/// <summary>
/// Payload-free signal that PinLevelView dispatches after every pin placement.
/// </summary>
public class PinMovementFinishedDDDSignal : Signal
{
}
