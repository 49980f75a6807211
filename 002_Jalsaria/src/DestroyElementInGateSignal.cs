/*
 * Parameterless Strange signal; it carries no data, so dispatching it only notifies listeners.
 */
using strange.extensions.signal.impl;

public class DestroyElementInGateSignal : Signal 
{
}
