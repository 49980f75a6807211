/*
 * Carries the identifier of a UI element that should leave the scene.
 */
using strange.extensions.signal.impl;

public class UIExitFromSceneByIdentifierDDDSignal : Signal<string> {}
