using strange.extensions.signal.impl;

/// <summary>
/// Carries the bar fill from 0 to 1.
/// </summary>
public class ColorEnergyBarUpdatedDDDSignal : Signal<float> {}
