/*
 * Signal carrying the side index of a trip that collected nothing.
 */
using strange.extensions.signal.impl;

public class NoCollectAnimationThisTripDDDSignal : Signal<int> {}
