using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emessa ogni qual volta una tessera
/// collida con il guanto.
/// </summary>
public class MTCollidedWithGuantoSignal : Signal<MovingMT_TO> {}
