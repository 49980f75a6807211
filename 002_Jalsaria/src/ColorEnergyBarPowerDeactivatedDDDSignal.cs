using strange.extensions.signal.impl;

/// <summary>
/// No payload; the colour bar mediator stops the view's blinking effect on it.
/// </summary>
public class ColorEnergyBarPowerDeactivatedDDDSignal : Signal {}
