/*
 * Parameterless signal type; dispatching it passes no data to receivers.
 */
using strange.extensions.signal.impl;

public class FbLogoutSingnal : Signal
{
}
