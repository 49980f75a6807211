using strange.extensions.signal.impl;

/// <summary>
/// No payload; the colour bar mediator starts the view's blinking effect on it.
/// </summary>
public class ColorEnergyBarPowerActivatedDDDSignal : Signal {}
