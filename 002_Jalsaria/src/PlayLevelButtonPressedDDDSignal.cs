/*
 * Signal that carries a single int argument to each listener.
 */
using strange.extensions.signal.impl;

public class PlayLevelButtonPressedDDDSignal : Signal<int>{}
