/*
 * Parameterless Strange signal, dispatched with no payload to its listeners.
 */
using strange.extensions.signal.impl;

public class ActiveNumberEnergyBarControllerSignal : Signal {}
