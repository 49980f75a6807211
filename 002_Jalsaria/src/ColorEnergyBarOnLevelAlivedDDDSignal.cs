/*
 * No payload; the colour bar mediator runs its view's initOperations on it.
 */
using strange.extensions.signal.impl;

public class ColorEnergyBarOnLevelAlivedDDDSignal : Signal {}
