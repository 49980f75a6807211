using UnityEngine;
using strange.extensions.signal.impl;

/// <summary>
/// Payload-free signal, matching the parameterless UpdatePinLevelPositionCommand.
/// </summary>
public class UpdatePinLevelPositionSignal : Signal
{
}
