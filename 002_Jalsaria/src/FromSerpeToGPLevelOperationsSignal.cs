/*
 * Carries the level number that FlowControllerView.fromSerpeToGPLevel dispatches.
 */
using strange.extensions.signal.impl;

public class FromSerpeToGPLevelOperationsSignal : Signal<int> { }
