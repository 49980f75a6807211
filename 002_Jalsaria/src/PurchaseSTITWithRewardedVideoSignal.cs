/*
 * Signal with one IGiftable argument, the reward to grant.
 */
using strange.extensions.signal.impl;

public class PurchaseSTITWithRewardedVideoSignal : Signal<IGiftable> {}
