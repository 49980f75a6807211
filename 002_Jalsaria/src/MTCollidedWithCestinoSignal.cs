using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emessa ogni qual volta che una tessera
/// collida con il cestino.
/// </summary>
public class MTCollidedWithCestinoSignal : Signal<MovingMT_TO> {}
