/*
 * Parameterless signal; dispatching it passes no data to its listeners.
 */
using strange.extensions.command.impl;

public class PlayerGaveUpSignal : strange.extensions.signal.impl.Signal
{
}
