/*
 * Parameterless signal; dispatching it passes no data to its receivers.
 */
using strange.extensions.signal.impl;

public class FbLoginSignal : Signal
{
}
