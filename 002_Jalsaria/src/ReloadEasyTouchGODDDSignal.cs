/*
 * Strange signal with no parameters; its dispatch carries no payload.
 */
using strange.extensions.signal.impl;

public class ReloadEasyTouchGODDDSignal : Signal
{
}
