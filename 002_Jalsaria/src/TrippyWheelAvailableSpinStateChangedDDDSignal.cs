/*
 * Payload-free signal that TrippyWheelModel dispatches on every SetSpinAvailable call.
 */
using strange.extensions.signal.impl;

public class TrippyWheelAvailableSpinStateChangedDDDSignal : Signal
{
}
