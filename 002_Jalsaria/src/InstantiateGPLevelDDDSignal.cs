/*
 * Carries the level number that GPLevelLoaderMediator passes to InstantiateGPLevel.
 */
using strange.extensions.signal.impl;

public class InstantiateGPLevelDDDSignal : Signal<int> { }
