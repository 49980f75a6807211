using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emessa ogni qual volta un'elemento guantato
/// collidi con un container
/// </summary>
public class AnElementFromGuantoWasUsedSignal : Signal {}
