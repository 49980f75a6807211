/*
 * Parameterless Strange signal; its listeners receive no payload when dispatched.
 */
using strange.extensions.signal.impl;

public class ActiveColorEnergyBarControllerSignal : Signal {}
