/*
 * Parameterless signal for the guanto leaving the scene.
 */
using strange.extensions.signal.impl;

public class GuantoExitFromSceneDDDSignal : Signal {
}
