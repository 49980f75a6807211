/*
 * Parameterless signal; no data travels with the dispatch.
 */
using strange.extensions.signal.impl;

public class SlotMachineAnimationEndedDDDSignal : Signal { }
