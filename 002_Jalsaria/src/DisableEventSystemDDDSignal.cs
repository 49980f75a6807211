/*
 * Strange signal with no parameters; dispatching it passes no data to listeners.
 */
using strange.extensions.signal.impl;

public class DisableEventSystemDDDSignal : Signal
{
}
