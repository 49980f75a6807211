/*
 * Signal carrying one IDBoxes value, the type SwapModeOnCommand takes as boxWhereSwapWasUsed.
 */
using strange.extensions.signal.impl;

public class SwapModeOnSignal : Signal<IDBoxes> { }
