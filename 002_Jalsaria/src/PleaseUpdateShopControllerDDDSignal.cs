using strange.extensions.signal.impl;

/// <summary>
/// Dispatch to rebuild the magic tool bar in the shop.
/// </summary>
public class PleaseUpdateShopControllerDDDSignal : Signal{}
