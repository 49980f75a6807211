/*
 * Carries the Resources path of the trippy word to instantiate.
 */
using strange.extensions.signal.impl;

public class ShowTrippyWordDDDSignal : Signal<string> {}
