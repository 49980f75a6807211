/*
 * Signal that carries one int payload to its listeners.
 */
using strange.extensions.signal.impl;

public class LoadGPLevelAssetDDDSignal : Signal<int>{}
