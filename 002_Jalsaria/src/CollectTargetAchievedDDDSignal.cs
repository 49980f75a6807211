/*
 * Parameterless signal that CollectTargetModel uses as its achieved signal.
 */
using strange.extensions.signal.impl;

public class CollectTargetAchievedDDDSignal : Signal {}
