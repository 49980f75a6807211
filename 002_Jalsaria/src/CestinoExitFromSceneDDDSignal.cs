/*
 * Parameterless signal for the cestino leaving the scene.
 */
using strange.extensions.signal.impl;

public class CestinoExitFromSceneDDDSignal : Signal {
}
