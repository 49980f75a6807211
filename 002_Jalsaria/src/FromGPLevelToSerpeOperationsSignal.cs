/*
 * StrangeIoC signal dispatched with one LevelPlayedProgressInfoTO argument.
 */
using strange.extensions.signal.impl;


public class FromGPLevelToSerpeOperationsSignal : Signal<LevelPlayedProgressInfoTO>
{}
