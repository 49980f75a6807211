using strange.extensions.signal.impl;

/// <summary>
/// Asks the level generator for the next element (a nume or a magic tool) in the gate.
/// </summary>
public class GenerateNextElementSignal : Signal {}
