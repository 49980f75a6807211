/*
 * Parameterless signal; VisualGameplayStarterMediator answers it by calling startGPVisuallyNow.
 */
using strange.extensions.signal.impl;

public class StartGameplayVisuallyCrossContextSignal : Signal { }
