/*
 * Parameterless signal; GPLevelLoaderMediator answers it by destroying the current level instance.
 */
using strange.extensions.signal.impl;

public class DestroyCurrentLevelDDDSignal : Signal {}
