using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emesso ogni qual volta che il cestino esplode
/// </summary>
public class CestinoUsedDDDSignal : Signal {}
