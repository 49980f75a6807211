/*
 * Parameterless signal dispatched by VisualGameplayStarterView.startGPVisuallyNow.
 */
using strange.extensions.signal.impl;

public class StartGameplayVisuallySignal : Signal {}
