using strange.extensions.signal.impl;

/// <summary>
/// Sent by a magic tool that landed on something; the hubber command routes it by what it hit.
/// </summary>
public class MTColliderHubberSignal : Signal<MovingMT_TO> {}
