using strange.extensions.signal.impl;

/// <summary>
/// Payload-free signal whose listeners run with no arguments.
/// </summary>
public class InitializeGraphicBossLifeSignal : Signal {}
