/*
 * Carries the identifier of a UI element that should enter the scene.
 */
using strange.extensions.signal.impl;

public class UIEnterInSceneByIdentifierDDDSignal : Signal<string> {}
