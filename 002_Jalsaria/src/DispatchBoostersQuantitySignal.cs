/*
 * Parameterless signal with no payload; dispatching it only notifies its listeners.
 */
using strange.extensions.signal.impl;
public class DispatchBoostersQuantitySignal : Signal {}
