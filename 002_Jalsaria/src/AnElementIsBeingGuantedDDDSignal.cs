using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emesso ogni qual volta che un elemento viene guantato.
/// </summary>
public class AnElementIsBeingGuantedDDDSignal : Signal {}
