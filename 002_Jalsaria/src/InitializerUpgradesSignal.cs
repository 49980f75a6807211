/*
 * Parameterless StrangeIoC signal, so dispatching it passes no data to its listeners.
 */
using strange.extensions.signal.impl;

public class InitializerUpgradesSignal : Signal
{
}
