/*
 * Declares a strange signal that is dispatched with no payload.
 */
using strange.extensions.signal.impl;

public class HideVignettaDDDSignal : Signal
{
}
